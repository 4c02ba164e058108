/*
 * Lists the encoder choices for this phone family as two CodecCatalog entries: MPEG-4 with one
 * unrestricted level, and H.264 with a 320x240 level and a 480x320 level. Both entries share the
 * same audio, size, frame-rate and mode arrays. The getVW overrides return defaults taken from
 * those same fields, chosen by codec string, resolution and quality, so changing a field changes
 * both the offered choice and the default.
 */
namespace Zalnetra.Conversion.Video.Devices.HTC
{
	// HTC Dream, T-Mobile G1 and HTC Magic: MPEG-4 Simple Profile and H.264 Baseline up to 480x320.
	internal class HtcDreamDevice : DeviceProfile
	{
		private string mpegVideo = "MPEG-4";
		private string avcVideo = "H.264";
		private string audioCodec = "AAC-LC";
		private string[] mpegProfiles = { "Simple Profile" };
		private string[] avcProfiles = { "Baseline Profile" };
		private string[] videoEncodingModes = { "ABR", "Automated 2-Pass" };
		private string[] sourceOptions = { "Original" };
		private string[] audioEncodingModes = { "ABR" };
		private string[] audioBitrates = { "32", "48", "64", "80", "96", "112", "128", "160" };
		private string[] audioChannels = { "Original", "Mono", "Stereo" };
		private string[] audioSampleRates = { "Original", "24000", "44100", "48000" };
		private string mpegLevel = "Unrestricted";
		private string[] mpegBitrates = { "128", "256", "384", "512", "576", "640", "768", "1024", "1536" };
		private string avcBasic = "Level 1.3";
		private string[] avcBasicBitrates = { "256", "384", "512", "768" };
		private string avcAdvanced = "Level 2.1";
		private string[] avcAdvancedBitrates = { "512", "768", "1024", "1536", "2048" };
		private string[] videoWidths = { "Auto", "Original", "160", "176", "320", "480" };
		private string[] videoHeights = { "Auto", "Original", "120", "144", "240", "272", "320" };
		private string[] frameRates = { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
		private string[] basicMaxRes = { "320x240" };
		private string[] maxResolutions = { "320x240", "480x320" };

		/// <summary>
		/// The H.264 catalog gets Level 1.3, limited to 320x240, before Level 2.1, which also
		/// allows 480x320; the MPEG-4 catalog is added to ProfileArray first.
		/// </summary>
		public HtcDreamDevice()
		{
			CodecCatalog mpeg = new CodecCatalog(mpegVideo, audioCodec, mpegProfiles, videoEncodingModes, sourceOptions, audioEncodingModes, audioBitrates, audioChannels, audioSampleRates);
			mpeg.AddLevel(mpegLevel, mpegBitrates, videoWidths, videoHeights, frameRates, maxResolutions);
			ProfileArray.Add(mpeg);

			CodecCatalog avc = new CodecCatalog(avcVideo, audioCodec, avcProfiles, videoEncodingModes, sourceOptions, audioEncodingModes, audioBitrates, audioChannels, audioSampleRates);
			avc.AddLevel(avcBasic, avcBasicBitrates, videoWidths, videoHeights, frameRates, basicMaxRes);
			avc.AddLevel(avcAdvanced, avcAdvancedBitrates, videoWidths, videoHeights, frameRates, maxResolutions);
			ProfileArray.Add(avc);
		}

		public override string getVWVideoCodec(string codec, double firmware)
		{
			// Any codec other than the MPEG-4 format constant is treated as H.264.
			if (codec == FORMAT_MPEG4)
				return mpegVideo;
			return avcVideo;
		}

		public override string getVWAudioCodec(string codec)
		{
			return audioCodec;
		}

		public override string getVWVideoProfile(string codec, string resolution)
		{
			if (codec == FORMAT_MPEG4)
				return mpegProfiles[0];
			return avcProfiles[0];
		}

		/// <summary>
		/// Always off, which Baseline Profile, the only H.264 profile listed, requires.
		/// </summary>
		public override bool getVWVideoCABAC(string codec)
		{
			return false;
		}

		/// <summary>
		/// MPEG-4 is always Unrestricted; for H.264, QVGA gets Level 1.3 and every other resolution
		/// gets Level 2.1.
		/// </summary>
		public override string getVWVideoLevel(string codec, string resolution)
		{
			if (codec == FORMAT_MPEG4)
				return mpegLevel;
			if (resolution == RESOLUTION_QVGA)
				return avcBasic;
			return avcAdvanced;
		}

		public override string getVWVideoWidth(string codec, string resolution, double firmware)
		{
			// Index 0 is Auto, whatever the codec or resolution; the height below does the same.
			return videoWidths[0];
		}

		public override string getVWVideoHeight(string codec, string resolution, double firmware)
		{
			return videoHeights[0];
		}

		public override string getVWVideoMaxRes(string codec, string resolution)
		{
			// Decided by resolution alone for both codecs: QVGA gives 320x240, anything else
			// 480x320.
			if (resolution == RESOLUTION_QVGA)
				return maxResolutions[0];
			return maxResolutions[1];
		}

		public override bool getVWVideoVgaUUID(string resolution)
		{
			return false;
		}

		public override string getVWVideoCli(string flags, string codec, string resolution)
		{
			// The extra encoder options apply only to MPEG-4 with the flags on; every other case
			// adds an empty string.
			if (flags == VIDEO_FLAGS_ON && codec == FORMAT_MPEG4)
				return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
			return "";
		}

		public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
		{
			// Video kbps by quality, with any unmatched quality falling to 768; Best drops to 768
			// only for H.264 at QVGA, the top of Level 1.3's bitrate list, so MPEG-4 at QVGA still
			// gets 1024.
			if (quality == VIDEO_QUALITY_BASIC)
				return "384";
			if (quality == VIDEO_QUALITY_MEDIUM)
				return "512";
			if (quality == VIDEO_QUALITY_BEST)
				return codec == FORMAT_H264 && resolution == RESOLUTION_QVGA ? "768" : "1024";
			return "768";
		}

		public override string getVWAudioBitrate(string quality, double firmware)
		{
			// Audio kbps by quality, with 128 for any unmatched quality; every value here is in
			// audioBitrates.
			if (quality == VIDEO_QUALITY_BASIC)
				return "64";
			if (quality == VIDEO_QUALITY_MEDIUM)
				return "96";
			if (quality == VIDEO_QUALITY_BEST)
				return "160";
			return "128";
		}
	}
}
