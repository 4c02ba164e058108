/*
 * Describes one fixed video target: the constructor packs the format, bitrate, size and rate
 * option lists below into a single CodecCatalog and appends it to the inherited ProfileArray. The
 * getVW overrides then hand back defaults taken from those same lists, ignoring their codec,
 * resolution and firmware arguments. Only the CLI flag, video bitrate and audio bitrate lookups
 * branch on their input.
 */
using System;

namespace Zalnetra.Conversion.Video.Devices.Rim
{
    class RimDeviceProfile
        : Zalnetra.Conversion.Video.DeviceProfile
    {
        #region Data

        // Video Format
        private string _videoFormat = "MPEG-4";
        private string _audioFormat = "AAC-LC";
        private string[] _videoProfiles = { "Simple Profile" }; 
        private string[] _bitratemodes = {"ABR","Automated 2-Pass" };
        private string[] _audioProfiles = {"Original"};
        private string[] _abitratemodes = { "ABR" };
        /// <summary>
        /// Holds every value getVWAudioBitrate can return (64, 96, 128, 160), so its defaults stay
        /// inside the advertised audio range.
        /// </summary>
        private string[] _abitrates = { "32", "48", "64", "80", "96", "112", "128", "160" };
        private string[] _achannels = { "Original", "Mono", "Stereo" };
        private string[] _asamplerates = { "Original", "24000", "44100", "48000" };

        // GVS Range
        private string _levels = "Unrestricted";
        /// <summary>
        /// Holds every value getVWVideoBitrate can return (256, 384, 512, 768).
        /// </summary>
        private string[] _vbitrates = { "128", "256", "384", "512", "576", "640", "768", "1024" };
        private string[] _widths = { "Auto", "Original", "120", "176", "208", "240", "272", "320" };
        private string[] _heights = { "Auto", "Original", "120", "176", "208", "240", "272", "320"};
        private string[] _framerates = { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        /// <summary>
        /// The only listed resolution, and the same string getVWVideoMaxRes returns.
        /// </summary>
        private string[] _resolutions = { "240x320" };
        #endregion

        public RimDeviceProfile()
        {
            // The catalog is built from the format-level arrays first, since AddLevel attaches the
            // size and rate ranges to that existing object.
            CodecCatalog xvid_normal = new CodecCatalog(_videoFormat, _audioFormat,
                                                     _videoProfiles, _bitratemodes, _audioProfiles,
                                                     _abitratemodes, _abitrates, _achannels, _asamplerates);
            xvid_normal.AddLevel(_levels, _vbitrates, _widths, _heights, _framerates, _resolutions);
            // Added only after its level is attached, so the stored entry already carries the full
            // range.
            ProfileArray.Add(xvid_normal);
        }

        /// <summary>
        /// Each override from here to getVWVideoVgaUUID returns a constant that mirrors one of the
        /// fields above.
        /// </summary>
        public override string getVWVideoCodec(string _codec, double _firmware)
        {
            return "MPEG-4";
        }

        public override string getVWAudioCodec(string _codec)
        {
            return "AAC-LC";
        }

        public override string getVWVideoProfile(string _codec, string _resolution)
        {
            return "Simple Profile";
        }

        public override bool getVWVideoCABAC(string _codec)
        {
            return false;
        }

        public override string getVWVideoLevel(string _codec, string _resolution)
        {
            return "Unrestricted";
        }

        public override string getVWVideoWidth(string _codec, string _resolution, double _firmware)
        {
            return "Auto";
        }

        public override string getVWVideoHeight(string _codec, string _resolution, double _firmware)
        {
            return "Auto";
        }

        public override string getVWVideoMaxRes(string _codec, string _resolution)
        {
            return "240x320";
        }

        public override bool getVWVideoVgaUUID(string _resolution)
        {
            return false;
        }

        /// <summary>
        /// The exact string "on" returns extra encoder options; "off", null or any other text
        /// returns an empty string.
        /// </summary>
        public override string getVWVideoCli(string _flags, string _codec, string _resolution)
        {
            if (_flags == "off")
            {
                return "";
            }
            else if (_flags == "on")
            {
                return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
            }
            return "";
        }

        /// <summary>
        /// Maps a quality name to a kbit/s string; for example, "medium" gives "384". An
        /// unrecognised name falls through to "768", the same value as "best".
        /// </summary>
        public override string getVWVideoBitrate(string _quality, string _codec, string _resolution, double _firmware)
        {
            if (_quality == "basic")
            {
                return "256";
            }
            else if (_quality == "medium")
            {
                return "384";
            }
            else if (_quality == VIDEO_QUALITY_HIGH)
            {
                return "512";
            }
            else if (_quality == "best")
            {
                return "768";
            }
            return "768";
        }

        /// <summary>
        /// Works like the video version, but an unrecognised quality name gives "128", the same
        /// value as the VIDEO_QUALITY_HIGH branch.
        /// </summary>
        public override string getVWAudioBitrate(string _quality, double _firmware)
        {
            if (_quality == "basic")
            {
                return "64";
            }
            else if (_quality == "medium")
            {
                return "96";
            }
            else if (_quality == VIDEO_QUALITY_HIGH)
            {
                return "128";
            }
            else if (_quality == "best")
            {
                return "160";
            }
            return "128";
        }
    }
}
