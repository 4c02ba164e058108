/*
 * Describes one device's encoding profile. The constructor packs the field lists into a single
 * CodecCatalog with one level and registers it in the inherited ProfileArray. Most getVW*
 * overrides ignore their arguments and return fixed values that match those lists: MPEG-4 video,
 * AAC-LC audio, Simple Profile, Unrestricted level, Auto size, 320x240 maximum, with CABAC and the
 * VGA flag off. Only the CLI flags and the two bitrate methods branch on their input.
 */
namespace Zalnetra.Conversion.Video.Devices.Rim
{
	internal class RimVideoDevice : DeviceProfile
	{
		private string videoCodec = "MPEG-4";

		private string audioCodec = "AAC-LC";

		private string[] videoProfiles = new string[1] { "Simple Profile" };

		private string[] videoEncodingModes = new string[2] { "ABR", "Automated 2-Pass" };

		private string[] sourceOptions = new string[1] { "Original" };

		private string[] audioEncodingModes = new string[1] { "ABR" };

		private string[] audioBitrates = new string[8] { "32", "48", "64", "80", "96", "112", "128", "160" };

		private string[] audioChannels = new string[3] { "Original", "Mono", "Stereo" };

		private string[] audioSampleRates = new string[4] { "Original", "24000", "44100", "48000" };

		private string videoLevel = "Unrestricted";

		private string[] videoBitrates = new string[8] { "128", "256", "384", "512", "576", "640", "768", "1024" };

		private string[] videoWidths = new string[8] { "Auto", "Original", "120", "176", "208", "240", "272", "320" };

		private string[] videoHeights = new string[8] { "Auto", "Original", "120", "176", "208", "240", "272", "320" };

		private string[] frameRates = new string[7] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };

		private string[] maxResolutions = new string[1] { "320x240" };

		public RimVideoDevice()
		{
			// The level's bitrate, size, frame-rate and resolution lists are attached before the
			// catalog goes into ProfileArray, so the registered entry carries the Unrestricted
			// level.
			CodecCatalog e = new CodecCatalog(videoCodec, audioCodec, videoProfiles, videoEncodingModes, sourceOptions, audioEncodingModes, audioBitrates, audioChannels, audioSampleRates);
			e.AddLevel(videoLevel, videoBitrates, videoWidths, videoHeights, frameRates, maxResolutions);
			ProfileArray.Add(e);
		}

		public override string getVWVideoCodec(string codec, double firmware)
		{
			return "MPEG-4";
		}

		public override string getVWAudioCodec(string codec)
		{
			return "AAC-LC";
		}

		public override string getVWVideoProfile(string codec, string resolution)
		{
			return "Simple Profile";
		}

		public override bool getVWVideoCABAC(string codec)
		{
			return false;
		}

		public override string getVWVideoLevel(string codec, string resolution)
		{
			return "Unrestricted";
		}

		/// <summary>
		/// "Auto" is the first entry of videoWidths, and getVWVideoHeight answers the same from
		/// videoHeights.
		/// </summary>
		public override string getVWVideoWidth(string codec, string resolution, double firmware)
		{
			return "Auto";
		}

		public override string getVWVideoHeight(string codec, string resolution, double firmware)
		{
			return "Auto";
		}

		public override string getVWVideoMaxRes(string codec, string resolution)
		{
			return "320x240";
		}

		public override bool getVWVideoVgaUUID(string resolution)
		{
			return false;
		}

		/// <summary>
		/// Only the exact string "on" adds extra encoder options. "off", any other value and null
		/// all give an empty string.
		/// </summary>
		public override string getVWVideoCli(string flags, string codec, string resolution)
		{
			if (flags == "off")
			{
				return "";
			}
			if (flags == "on")
			{
				return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
			}
			return "";
		}

		/// <summary>
		/// basic→384, medium→512, VIDEO_QUALITY_HIGH→768, best→1024. Any other quality falls back
		/// to 768, the same as high. Every result is an entry of videoBitrates.
		/// </summary>
		public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
		{
			if (quality == "basic")
			{
				return "384";
			}
			if (quality == "medium")
			{
				return "512";
			}
			if (quality == VIDEO_QUALITY_HIGH)
			{
				return "768";
			}
			if (quality == "best")
			{
				return "1024";
			}
			return "768";
		}

		/// <summary>
		/// basic→64, medium→96, VIDEO_QUALITY_HIGH→128, best→160. An unknown quality gives 128. All
		/// results are entries of audioBitrates.
		/// </summary>
		public override string getVWAudioBitrate(string quality, double firmware)
		{
			if (quality == "basic")
			{
				return "64";
			}
			if (quality == "medium")
			{
				return "96";
			}
			if (quality == VIDEO_QUALITY_HIGH)
			{
				return "128";
			}
			if (quality == "best")
			{
				return "160";
			}
			return "128";
		}
	}
}
