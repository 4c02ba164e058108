/*
 * Describes one fixed target device as a single codec catalog that pairs MPEG-4 Simple Profile
 * video with AAC-LC audio at 128x96. It also overrides every encoder setting query, returning
 * either a constant or a value looked up by quality. The constructor reads the field arrays once
 * to build that catalog. The getVW overrides never read those fields, so changing an allowed value
 * in an array does not change what the matching override returns, and both must be edited
 * together.
 */
namespace Zalnetra.Conversion.Video.Devices.Motorola
{
    internal class MotorolaDevice : DeviceProfile
    {
        private string _videoFormat = "MPEG-4";

        private string _audioFormat = "AAC-LC";

        /// <summary>
        /// Each array lists the choices offered for one setting, and a one-element array fixes that
        /// setting to its only value.
        /// </summary>
        private string[] _mpeg4Profiles =
                {
                    "Simple Profile"
                };

        private string[] _videoModes =
                {
                    "ABR",
					"Automated 2-Pass"
		};

        private string[] _audioProfiles =
                {
                    "Original"
                };

        private string[] _audioModes =
                {
                    "ABR"
                };

        /// <summary>
        /// Every string that getVWAudioBitrate returns for a named quality appears in this list.
        /// </summary>
        private string[] _audioBitrates =
                {
                    "32",
                    "48",
                    "64"
                };

        private string[] _audioChannels =
                {
                    "Original",
                    "Mono",
                    "Stereo"
                };

        private string[] _audioSampleRates =
                {
                    "Original",
                    "24000",
                    "44100",
                    "48000"
                };

        private string _level = "Unrestricted";

        /// <summary>
        /// getVWVideoBitrate maps basic, medium, VIDEO_QUALITY_HIGH and best onto 48, 64, 80 and
        /// 96, so no named quality selects 32.
        /// </summary>
        private string[] _videoBitrates =
                {
                    "32",
                    "48",
                    "64",
                    "80",
                    "96"
                };

        /// <summary>
        /// Widths and heights hold one value each, so the only size is 128 by 96, the same value
        /// held in _mpeg4Resolutions and returned by getVWVideoWidth, getVWVideoHeight and
        /// getVWVideoMaxRes.
        /// </summary>
        private string[] _widths =
                {
                    "128"
                };

        private string[] _heights =
                {
                    "96"
                };

        private string[] _mpeg4FrameRates =
                {
					"14.985",
                    "15.000"
                };

        private string[] _mpeg4Resolutions =
                {
                    "128x96"
                };

        public MotorolaDevice()
        {
            // The catalog is created first from the format, profile, mode and audio arrays, and
            // AddLevel then attaches the single level to it with the video bitrate, size,
            // frame-rate and resolution lists. Only this one catalog is added to ProfileArray.
            CodecCatalog mpeg4 = new CodecCatalog(_videoFormat, _audioFormat, _mpeg4Profiles, _videoModes, _audioProfiles, _audioModes, _audioBitrates, _audioChannels, _audioSampleRates);
            mpeg4.AddLevel(_level, _videoBitrates, _widths, _heights, _mpeg4FrameRates, _mpeg4Resolutions);
            ProfileArray.Add(mpeg4);
        }
		/// <summary>
		/// These overrides ignore their codec, resolution and firmware arguments and give the same
		/// answer for every call.
		/// </summary>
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

        public override string getVWVideoWidth(string codec, string resolution, double firmware)
		{
			return "128";
		}

        public override string getVWVideoHeight(string codec, string resolution, double firmware)
		{
			return "96";
		}

        public override string getVWVideoMaxRes(string codec, string resolution)
		{
			return "128x96";
		}

        public override bool getVWVideoVgaUUID(string resolution)
		{
			return false;
		}

        public override string getVWVideoCli(string flags, string codec, string resolution)
		{
			return "";
		}

        /// <summary>
        /// Quality strings are compared exactly with ==. For example, "medium" gives "64", while
        /// any other string, including "Medium" with a capital letter, falls through to the final
        /// return.
        /// </summary>
        public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
		{
            if (quality == "basic")
                return "48";
            else if (quality == "medium")
                return "64";
            else if (quality == VIDEO_QUALITY_HIGH)
                return "80";
            else if (quality == "best")
                return "96";
            else
                return "768";
		}

        /// <summary>
        /// Uses the same quality keys as the video method, but VIDEO_QUALITY_HIGH and best both
        /// give "64", the highest entry in _audioBitrates.
        /// </summary>
        public override string getVWAudioBitrate(string quality, double firmware)
		{
			if ( quality == "basic" )
				return "32";
			else if ( quality == "medium" )
				return "48";
			else if ( quality == VIDEO_QUALITY_HIGH )
				return "64";
			else if ( quality == "best" )
				return "64";
			else
				return "128";
		}
    }
}
