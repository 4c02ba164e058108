/*
 * Describes one conversion target. The constructor packs the option lists below into a
 * CodecCatalog, adds one level under the name "Unrestricted" and adds the catalog to ProfileArray.
 * The overrides then give fixed defaults for the device. Every getter ignores its codec,
 * resolution and firmware arguments. Only the flags string changes getVWVideoCli, and only the
 * quality string changes the two bitrate getters.
 */
namespace Zalnetra.Conversion.Video.Devices.LG
{
	// LG Dare and Samsung Instinct: MPEG-4 Simple Profile up to QVGA (320x240).
	internal class LgDareDevice : DeviceProfile
	{
		private string videoCodec = "MPEG-4";
		private string audioCodec = "AAC-LC";
		private string[] videoProfiles = { "Simple Profile" };
		private string[] videoEncodingModes = { "ABR", "Automated 2-Pass" };
		private string[] sourceOptions = { "Original" };
		private string[] audioEncodingModes = { "ABR" };
		private string[] audioBitrates = { "32", "48", "64", "80", "96", "112", "128", "160" };
		private string[] audioChannels = { "Original", "Mono", "Stereo" };
		private string[] audioSampleRates = { "Original", "24000", "44100", "48000" };
		private string videoLevel = "Unrestricted";
		private string[] videoBitrates = { "128", "256", "384", "512", "576", "640", "768" };
		/// <summary>
		/// Index 0, "Auto", is what getVWVideoWidth returns; videoHeights works the same way for
		/// getVWVideoHeight. Reordering either array changes that default.
		/// </summary>
		private string[] videoWidths = { "Auto", "Original", "120", "176", "208", "240", "272", "320" };
		private string[] videoHeights = { "Auto", "Original", "120", "144", "176", "208", "240" };
		private string[] frameRates = { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
		/// <summary>
		/// This holds a single entry, and getVWVideoMaxRes returns it for any resolution.
		/// </summary>
		private string[] maxResolutions = { "320x240" };

		public LgDareDevice()
		{
			// The codec-wide choices go to the constructor. The per-level ones (bitrates, sizes,
			// frame rates, maximum resolution) go in through AddLevel.
			CodecCatalog catalog = new CodecCatalog(videoCodec, audioCodec, videoProfiles, videoEncodingModes, sourceOptions, audioEncodingModes, audioBitrates, audioChannels, audioSampleRates);
			catalog.AddLevel(videoLevel, videoBitrates, videoWidths, videoHeights, frameRates, maxResolutions);
			ProfileArray.Add(catalog);
		}

		public override string getVWVideoCodec(string codec, double firmware)
		{
			return videoCodec;
		}

		public override string getVWAudioCodec(string codec)
		{
			return audioCodec;
		}

		public override string getVWVideoProfile(string codec, string resolution)
		{
			return videoProfiles[0];
		}

		public override bool getVWVideoCABAC(string codec)
		{
			return false;
		}

		public override string getVWVideoLevel(string codec, string resolution)
		{
			return videoLevel;
		}

		public override string getVWVideoWidth(string codec, string resolution, double firmware)
		{
			return videoWidths[0];
		}

		public override string getVWVideoHeight(string codec, string resolution, double firmware)
		{
			return videoHeights[0];
		}

		public override string getVWVideoMaxRes(string codec, string resolution)
		{
			return maxResolutions[0];
		}

		public override bool getVWVideoVgaUUID(string resolution)
		{
			return false;
		}

		public override string getVWVideoCli(string flags, string codec, string resolution)
		{
			// Extra encoder options are returned only when flags equals VIDEO_FLAGS_ON. Any other
			// value, null included, gives an empty string.
			if (flags == VIDEO_FLAGS_ON)
				return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
			return "";
		}

		public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
		{
			// The fixed ladder is basic 256, medium 384 and best 768. Any other quality, null
			// included, falls through to 512. All four values appear in videoBitrates.
			if (quality == VIDEO_QUALITY_BASIC)
				return "256";
			if (quality == VIDEO_QUALITY_MEDIUM)
				return "384";
			if (quality == VIDEO_QUALITY_BEST)
				return "768";
			return "512";
		}

		public override string getVWAudioBitrate(string quality, double firmware)
		{
			// Basic gives 64, medium 96 and best 160, which is the top of audioBitrates. Any other
			// quality gives 128.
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
