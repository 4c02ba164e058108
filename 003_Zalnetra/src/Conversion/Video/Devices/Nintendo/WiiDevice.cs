/*
 * Describes one conversion target. The constructor builds a CodecCatalog from the option lists
 * below, with a single "Unrestricted" level, and adds it to ProfileArray. The overrides give the
 * defaults for the device and ignore their codec and firmware arguments. The resolution argument
 * matters only to getVWVideoMaxRes, and the quality string only to the two bitrate getters.
 * getVWVideoCli returns an empty string for every input.
 */
namespace Zalnetra.Conversion.Video.Devices.Nintendo
{
	// Nintendo Wii (Photo Channel): Motion JPEG video with MP3 audio, up to 640x480.
	internal class WiiDevice : DeviceProfile
	{
		private string videoCodec = "MJPEG";
		private string audioCodec = "MP3";
		private string[] videoProfiles = { "Baseline" };
		private string[] videoEncodingModes = { "ABR" };
		private string[] sourceOptions = { "Original" };
		private string[] audioEncodingModes = { "ABR" };
		private string[] audioBitrates = { "64", "96", "128", "160", "192", "256" };
		private string[] audioChannels = { "Original", "Mono", "Stereo" };
		private string[] audioSampleRates = { "Original", "32000", "44100", "48000" };
		private string videoLevel = "Unrestricted";
		private string[] videoBitrates = { "1024", "1536", "2048", "3072", "4096" };
		private string[] videoWidths = { "Auto", "Original", "320", "480", "512", "640" };
		private string[] videoHeights = { "Auto", "Original", "240", "272", "360", "480" };
		private string[] frameRates = { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
		/// <summary>
		/// There are two entries. getVWVideoMaxRes picks index 0 only for RESOLUTION_QVGA and index
		/// 1 otherwise, so their order matters.
		/// </summary>
		private string[] maxResolutions = { "320x240", "640x480" };

		public WiiDevice()
		{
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
			// Index 0, "Auto", of videoWidths is the default width; getVWVideoHeight takes index 0
			// of videoHeights the same way.
			return videoWidths[0];
		}

		public override string getVWVideoHeight(string codec, string resolution, double firmware)
		{
			return videoHeights[0];
		}

		public override string getVWVideoMaxRes(string codec, string resolution)
		{
			// Any resolution other than RESOLUTION_QVGA, null included, gets the larger 640x480.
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
			// No extra encoder options are given for this device, whatever the flags.
			return "";
		}

		public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
		{
			// Basic gives 1024, medium 1536 and best 3072; anything else gives 2048. The 4096 in
			// videoBitrates is picked by no quality value.
			if (quality == VIDEO_QUALITY_BASIC)
				return "1024";
			if (quality == VIDEO_QUALITY_MEDIUM)
				return "1536";
			if (quality == VIDEO_QUALITY_BEST)
				return "3072";
			return "2048";
		}

		public override string getVWAudioBitrate(string quality, double firmware)
		{
			// Basic gives 96, medium 128 and best 256, which is the top of audioBitrates. Any
			// other quality gives 192.
			if (quality == VIDEO_QUALITY_BASIC)
				return "96";
			if (quality == VIDEO_QUALITY_MEDIUM)
				return "128";
			if (quality == VIDEO_QUALITY_BEST)
				return "256";
			return "192";
		}
	}
}
