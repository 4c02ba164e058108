/*
 * Describes a Sony target for video conversion as two codec catalogs, MPEG-4 and H.264, plus fixed
 * answers to per-setting queries. Field initializers build the option lists. The constructor hands
 * these lists to one CodecCatalog per codec, gives each catalog a single level, and adds both
 * catalogs to the inherited ProfileArray. None of the getVW overrides reads its resolution or
 * firmware argument, and each returns a constant chosen at most by codec or quality. For codec,
 * profile and level, an unrecognised codec resolves the same way as H.264.
 */
namespace Zalnetra.Conversion.Video.Devices.Sony
{
    internal class SonyDevice : DeviceProfile
    {
        private string _mpeg4Format = "MPEG-4";

        /// <summary>
        /// Both catalogs receive this format and the same audio option arrays, so MPEG-4 and H.264
        /// outputs offer identical audio choices.
        /// </summary>
        private string _audioFormat = "AAC-LC";

        private string[] _mpeg4Profiles =
                {
                    "Simple Profile"
                };

        /// <summary>
        /// Both codecs offer the same two video rate-control modes.
        /// </summary>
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
        /// This list is wider than the values getVWAudioBitrate returns, which span only 64 to 128.
        /// </summary>
        private string[] _audioBitrates =
                {
                    "32",
                    "48",
                    "64",
                    "80",
                    "96",
                    "112",
                    "128"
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

        /// <summary>
        /// This is the only level for MPEG-4, and getVWVideoLevel returns the same string for that
        /// codec.
        /// </summary>
        private string _mpeg4Level = "Level 0b";

        /// <summary>
        /// The entries match the tiers in getVWVideoBitrate one for one: basic 64, medium 80, high
        /// 96, best 128.
        /// </summary>
        private string[] _mpeg4Bitrates =
                {
                    "64",
                    "80",
                    "96",
                    "128"
                };

        private string[] _mpeg4Widths =
                {
                    "160",
                    "176"
                };

        /// <summary>
        /// getVWVideoHeight returns 132, which is one of these heights.
        /// </summary>
        private string[] _mpeg4Heights =
                {
                    "120",
                    "132",
                    "144"
                };

        private string[] _mpeg4FrameRates =
                {
					"Auto",
                    "Original",
                    "14.985",
                    "23.976",
                    "25.000",
                    "29.97",
                    "30.000"
                };

        private string[] _mpeg4Resolutions =
                {
                    "176x144"
                };

        private string _h264Format = "H.264";

        private string[] _h264Profiles =
                {
                    "Baseline Profile"
                };

        private string _h264Level = "Level 1b";

        private string[] _h264Bitrates =
                {
                    "64",
                    "80",
                    "96",
                    "128"
                };

        private string[] _h264Widths =
                {
                    "160",
                    "176"
                };

        private string[] _h264Heights =
                {
                    "120",
                    "132",
                    "144"
                };

        /// <summary>
        /// This list is narrower than the MPEG-4 one: H.264 stops at 15.000 and has none of the
        /// rates from 23.976 to 30.000.
        /// </summary>
        private string[] _h264FrameRates =
                {
					"Auto",
                    "Original",
                    "14.985",
                    "15.000"
                };

        private string[] _h264Resolutions =
                {
                    "176x144"
                };

        /// <summary>
        /// Field initializers run before this body, so every array is already filled when it is
        /// passed in. MPEG-4 is added to ProfileArray before H.264.
        /// </summary>
        public SonyDevice()
        {
            CodecCatalog mpeg4 = new CodecCatalog(_mpeg4Format, _audioFormat, _mpeg4Profiles, _videoModes, _audioProfiles, _audioModes, _audioBitrates, _audioChannels, _audioSampleRates);
            mpeg4.AddLevel(_mpeg4Level, _mpeg4Bitrates, _mpeg4Widths, _mpeg4Heights, _mpeg4FrameRates, _mpeg4Resolutions);
            ProfileArray.Add(mpeg4);
            CodecCatalog h264 = new CodecCatalog(_h264Format, _audioFormat, _h264Profiles, _videoModes, _audioProfiles, _audioModes, _audioBitrates, _audioChannels, _audioSampleRates);
            h264.AddLevel(_h264Level, _h264Bitrates, _h264Widths, _h264Heights, _h264FrameRates, _h264Resolutions);
            ProfileArray.Add(h264);
        }
          /// <summary>
          /// Codec names are compared with string ==, which is an exact, case-sensitive match. Any
          /// codec other than FORMAT_MPEG4 gets "H.264", and firmware is ignored.
          /// </summary>
          public override string getVWVideoCodec(string codec, double firmware)
		{
            if (codec == FORMAT_MPEG4)
                return "MPEG-4";
            else if (codec == FORMAT_H264)
                return "H.264";
            else
                return "H.264";
		}

		/// <summary>
		/// The same audio codec is returned for every video codec, matching _audioFormat.
		/// </summary>
		public override string getVWAudioCodec(string codec)
		{
            return "AAC-LC";
		}

        public override string getVWVideoProfile(string codec, string resolution)
		{
            if (codec == FORMAT_MPEG4)
                return "Simple Profile";
            else if (codec == FORMAT_H264)
                return "Baseline Profile";
            else
                return "Baseline Profile";
		}

        /// <summary>
        /// CABAC is off for this device whatever the codec.
        /// </summary>
        public override bool getVWVideoCABAC(string codec)
		{
			return false;
		}

        public override string getVWVideoLevel(string codec, string resolution)
		{
            if (codec == FORMAT_MPEG4)
                return "Level 0b";
            else if (codec == FORMAT_H264)
                return "Level 1b";
            else
                return "Level 1b";
		}

		/// <summary>
		/// The width is constant regardless of resolution or firmware.
		/// </summary>
		public override string getVWVideoWidth(string codec, string resolution, double firmware)
		{
			return "176";
		}

        public override string getVWVideoHeight(string codec, string resolution, double firmware)
		{
			return "132";
		}

        /// <summary>
        /// This matches the single entry in both resolution lists.
        /// </summary>
        public override string getVWVideoMaxRes(string codec, string resolution)
		{
			return "176x144";
		}

        public override bool getVWVideoVgaUUID(string resolution)
		{
			return false;
		}

        /// <summary>
        /// No extra command-line text is supplied for any flags, codec or resolution.
        /// </summary>
        public override string getVWVideoCli(string flags, string codec, string resolution)
		{
			return "";
		}

        /// <summary>
        /// Quality tiers map to the same bitrates for both codecs. Any other quality, or a codec
        /// matching neither constant, falls through to "128". For example, "medium" with
        /// FORMAT_H264 yields "80", but "medium" with an unknown codec yields "128".
        /// </summary>
        public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
		{
            if (quality == "basic" && codec == FORMAT_MPEG4)
                return "64";
            else if (quality == "medium" && codec == FORMAT_MPEG4)
                return "80";
            else if (quality == VIDEO_QUALITY_HIGH && codec == FORMAT_MPEG4)
                return "96";
            else if (quality == "best" && codec == FORMAT_MPEG4)
                return "128";
            else if (quality == "basic" && codec == FORMAT_H264)
                return "64";
            else if (quality == "medium" && codec == FORMAT_H264)
                return "80";
            else if (quality == VIDEO_QUALITY_HIGH && codec == FORMAT_H264)
                return "96";
            else if (quality == "best" && codec == FORMAT_H264)
                return "128";
            else
                return "128";
		}

        /// <summary>
        /// These are the same tiers as the video bitrates but do not depend on the codec. Firmware
        /// is unused, and an unmatched quality gets the top value, "128".
        /// </summary>
        public override string getVWAudioBitrate(string quality, double firmware)
		{
            if (quality == "basic")
                return "64";
            else if (quality == "medium")
                return "80";
            else if (quality == VIDEO_QUALITY_HIGH)
                return "96";
            else if (quality == "best")
                return "128";
            else
                return "128";
		}
    }
}
