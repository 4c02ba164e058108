/*
 * Describes which encoder settings one device family accepts and which defaults to pick for a
 * conversion. The constructor fills the inherited ProfileArray with three CodecCatalog entries.
 * The first is MPEG-4 Simple Profile and the second is Xvid; these two share a single
 * "Unrestricted" range. The third is H.264, with Levels 3, 3.1, 4 and 4.1. The getVW* overrides
 * turn a codec constant, a resolution key and a quality word into concrete strings, and the codec,
 * profile and level names they return are the same strings registered in those catalogs. Each
 * method tests its cases in order and ends with a fallback return, so any argument, null included,
 * yields a value.
 */
using System;

namespace Zalnetra.Conversion.Video.Devices.Microsoft
{
    class MicrosoftDeviceProfile
        : DeviceProfile
    {
        #region Data

        // Video Format
        private string _videoFormat = "MPEG-4";
        private string _audioFormat = "AAC-LC";
        private string[] _videoProfiles = { "Simple Profile" };
        /// <summary>
        /// _bitratemodes through _asamplerates go to all three CodecCatalog constructors, so a
        /// change here alters the choices offered for every codec in this profile.
        /// </summary>
        private string[] _bitratemodes = {"ABR" };
        private string[] _audioProfiles = { "Original" };
        private string[] _abitratemodes = { "ABR" };
        /// <summary>
        /// Every value getVWAudioBitrate can return (64, 128, 160, 192) is in this list.
        /// </summary>
        private string[] _abitrates = { "32", "48", "64", "128", "160", "192", "224", "256", "320" };
        private string[] _achannels = { "Original", "Mono", "Stereo" };
        private string[] _asamplerates = { "Original", "24000", "44100", "48000" };

        // GVS Range
        private string _levels = "Unrestricted";
        /// <summary>
        /// This one range, together with the "Unrestricted" name above, is attached to both the
        /// MPEG-4 and the Xvid catalog. Both therefore offer sizes up to 1280 wide and 720 high and
        /// the 720x480 and 1280x720 resolutions. "Unrestricted" is also what getVWVideoLevel
        /// returns for Xvid.
        /// </summary>
        private string[] _vbitrates = { "128", "256", "384", "512", "576", "640", "768", "1024", "1536", "2560", "5120" };
        private string[] _widths = { "Auto", "Original", "160", "320", "480", "640", "720", "1280" };
        private string[] _heights = { "Auto", "Original", "120", "180", "240", "272", "360", "306", "320", "480", "720" };
        private string[] _framerates = { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        private string[] _resolutions = { "720x480", "1280x720" };

        // Dx Video CoDecs
        private string _videoFormatDx = "Xvid";
        private string _audioFormatDx = "MP3";
        private string[] _videoProfilesDx = { "Advanced Simple Profile" };

        // x264 Data
        private string _videoFormatX264 = "H.264";
        private string[] _videoProfilesX264 = { "Baseline Profile", "Main Profile", "High Profile" };

        // Level 3 (SD) ranges
        private string _levels_Level3 = "Level 3";
        /// <summary>
        /// The H.264 ranges grow by level: Level 3 tops out at 720 wide, 480 high and 720x480.
        /// Level 3.1 adds 1280, 720 and 1280x720. Level 4 adds 1920, 1080 and 1920x1080.
        /// </summary>
        private string[] _vbitrates_Level3 = { "768", "1024", "2048", "3072", "4096", "8192" };
        private string[] _widths_Level3 = { "Auto", "Original", "160", "320", "480", "640", "720" };
        private string[] _heights_Level3 = { "Auto", "Original", "120", "180", "240", "272", "360", "306", "320", "480" };
        private string[] _framerates_Level3 = { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        private string[] _resolutions_Level3 = { "720x480" };

        // Level 3.1 (720p) ranges
        private string _levels_Level3_1 = "Level 3.1";
        private string[] _vbitrates_Level3_1 = { "1024", "2048", "3072", "4096", "5120", "8192", "10240" };
        private string[] _widths_Level3_1 = { "Auto", "Original", "160", "320", "480", "640", "720", "1280" };
        private string[] _heights_Level3_1 = { "Auto", "Original", "120", "180", "240", "272", "360", "306", "320", "480", "720" };
        private string[] _resolutions_Level3_1 = { "1280x720" };

        // Level 4 (1080p) ranges
        private string _levels_Level4 = "Level 4";
        private string[] _vbitrates_Level4 = { "1024", "2048", "3072", "4096", "5120", "8192", "10240" };
        private string[] _widths_Level4 = { "Original", "160", "320", "480", "640", "720", "1280", "1920" };
        private string[] _heights_Level4 = { "Original", "120", "180", "240", "272", "360", "306", "320", "480", "720", "1080" };
        private string[] _resolutions_Level4 = { "1920x1080" };

        // Level 4.1 (1080p)  ranges
        private string _levels_Level4_1 = "Level 4.1";
        #endregion

        /// <summary>
        /// Catalogs are appended in a fixed order (MPEG-4, Xvid, H.264), and each gets its levels
        /// attached before it is added.
        /// </summary>
        public MicrosoftDeviceProfile()
        {
            CodecCatalog xvid_normal = new CodecCatalog(_videoFormat, _audioFormat,
                                                     _videoProfiles, _bitratemodes, _audioProfiles,
                                                     _abitratemodes, _abitrates, _achannels, _asamplerates);
            xvid_normal.AddLevel(_levels, _vbitrates, _widths, _heights, _framerates, _resolutions);
            ProfileArray.Add(xvid_normal);

            CodecCatalog xvidDx = new CodecCatalog(_videoFormatDx, _audioFormatDx,
                                                _videoProfilesDx, _bitratemodes, _audioProfiles,
                                                _abitratemodes, _abitrates, _achannels, _asamplerates);
            xvidDx.AddLevel(_levels, _vbitrates, _widths, _heights, _framerates, _resolutions);
            ProfileArray.Add(xvidDx);

            CodecCatalog h264 = new CodecCatalog(_videoFormatX264, _audioFormat,
                                                _videoProfilesX264, _bitratemodes, _audioProfiles,
                                                _abitratemodes, _abitrates, _achannels, _asamplerates);

            // Levels 3.1, 4 and 4.1 all reuse the Level 3 frame-rate list. Level 4.1 also reuses
            // every Level 4 array, so it differs from Level 4 only by its name.
            h264.AddLevel(_levels_Level3, _vbitrates_Level3, _widths_Level3, _heights_Level3, _framerates_Level3, _resolutions_Level3);
            h264.AddLevel(_levels_Level3_1, _vbitrates_Level3_1, _widths_Level3_1, _heights_Level3_1, _framerates_Level3, _resolutions_Level3_1);
            h264.AddLevel(_levels_Level4, _vbitrates_Level4, _widths_Level4, _heights_Level4, _framerates_Level3, _resolutions_Level4);
            h264.AddLevel(_levels_Level4_1, _vbitrates_Level4, _widths_Level4, _heights_Level4, _framerates_Level3, _resolutions_Level4);

            ProfileArray.Add(h264);
        }

        public override string getVWVideoCodec(string _codec, double _firmware)
        {
            // _firmware is not read; the codec constant alone picks the name, and anything other
            // than the Xvid constant, unknown or null included, yields "H.264".
            if (_codec == FORMAT_H264)
            {
                return "H.264";
            }
            else if (_codec == FORMAT_XVID)
            {
                return "Xvid";
            }
            return "H.264";
        }

        public override string getVWAudioCodec(string _codec)
        {
            // Xvid pairs with MP3, as in its catalog; every other codec gets AAC-LC.
            if (_codec == FORMAT_XVID)
                return "MP3";
            else if (_codec == FORMAT_H264)
                return "AAC-LC";
            return "AAC-LC";
        }

        public override string getVWVideoProfile(string _codec, string _resolution)
        {
            // _resolution is not read. Xvid gets the only profile in its catalog, while H.264 and
            // any unknown codec get "Main Profile", the middle entry of _videoProfilesX264.
            if (_codec == FORMAT_XVID)
            {
                return "Advanced Simple Profile";
            }
            else if (_codec == FORMAT_H264)
            {
                return "Main Profile";
            }
            return "Main Profile";
        }

        public override bool getVWVideoCABAC(string _codec)
        {
            // CABAC is off only for the Xvid constant; any other codec, null included, gets true.
            if (_codec == FORMAT_XVID)
                return false;
            else if (_codec == FORMAT_H264)
                return true;
            return true;
        }

        public override string getVWVideoLevel(string _codec, string _resolution)
        {
            // Xvid always gets "Unrestricted". H.264 gets "Level 3" at the VGA key and the highest
            // registered level, "Level 4.1", at "1080p". Every other pair falls back to "Level 3",
            // so Level 3.1 and Level 4 are never chosen here.
            if (_codec == FORMAT_XVID)
            {
                return "Unrestricted";
            }
            else if ((_codec == FORMAT_H264) && (_resolution == RESOLUTION_VGA))
            {
                return "Level 3";
            }
            else if ((_codec == FORMAT_H264) && (_resolution == "1080p"))
            {
                return "Level 4.1";
            }
            return "Level 3";
        }

        public override string getVWVideoWidth(string _codec, string _resolution, double _firmware)
        {
            // Width and height are left at "Auto" for every codec, resolution and firmware.
            return "Auto";
        }

        public override string getVWVideoHeight(string _codec, string _resolution, double _firmware)
        {
            return "Auto";
        }

        /// <summary>
        /// The resolution is tested before the codec, so the VGA key yields 640x480 for every
        /// codec. At "1080p", Xvid is held to 1280x720, the largest resolution in its catalog,
        /// while other codecs get 1920x1080. For example, (FORMAT_XVID, "1080p") skips the first
        /// test and returns "1280x720". Unknown keys fall back to 640x480.
        /// </summary>
        public override string getVWVideoMaxRes(string _codec, string _resolution)
        {
            if (_resolution == RESOLUTION_VGA)
            {
                return "640x480";
            }
            else if (_codec == FORMAT_XVID && _resolution == "1080p")
            {
                return "1280x720";
            }
            else if (_resolution == "1080p")
            {
                return "1920x1080";
            }
            return "640x480";
        }

        public override bool getVWVideoVgaUUID(string _resolution)
        {
            // This profile never reports the VGA UUID option.
            return false;
        }

        public override string getVWVideoCli(string _flags, string _codec, string _resolution)
        {
            // _flags must be exactly "on" for any options to be added; "off", other words and null
            // all give an empty string. Options exist only for the FORMAT_MPEG4 and FORMAT_H264
            // constants, so any other codec gets an empty string even with "on".
            if (_flags == "off")
            {
                return "";
            }
            else if (_flags == "on" && _codec == FORMAT_MPEG4)
            {
                // FFmpeg-style options in one string: advanced intra coding, four motion vectors
                // per macroblock, trellis quantisation and rate-distortion macroblock decision.
                return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
            }
            else if (_flags == "on" && _codec == FORMAT_H264)
            {
                // The H.264 set enables the loop filter, extra partition types, mixed references
                // and UMH motion search, with 3 reference frames, a motion range of 16, a minimum
                // keyframe interval of 25 and a quantizer range of 10 to 51.
                return "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -flags2 +mixed_refs -me_method umh -subq 6 -trellis 1 -refs 3 -me_range 16 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -qmin 10 -qmax 51 -qdiff 4";
            }
            return "";
        }

        /// <summary>
        /// This is an ordered lookup on quality, codec and resolution key. Only the four words
        /// "basic", "medium", VIDEO_QUALITY_HIGH and "best", combined with the Xvid or H.264
        /// constant and the VGA or "1080p" key, match a case. Every other combination, nulls
        /// included, reaches the final "1536".
        /// </summary>
        public override string getVWVideoBitrate(string _quality, string _codec, string _resolution, double _firmware)
        {
            // At the VGA key both codecs use the same ladder from basic to best: 768, 1024, 1536,
            // 2048.
            if (_quality == "basic" && _codec == FORMAT_XVID && _resolution == RESOLUTION_VGA)
            {
                return "768";
            }
            else if (_quality == "medium" && _codec == FORMAT_XVID && _resolution == RESOLUTION_VGA)
            {
                return "1024";
            }
            else if (_quality == VIDEO_QUALITY_HIGH && _codec == FORMAT_XVID && _resolution == RESOLUTION_VGA)
            {
                return "1536";
            }
            else if (_quality == "best" && _codec == FORMAT_XVID && _resolution == RESOLUTION_VGA)
            {
                return "2048";
            }
            else if (_quality == "basic" && _codec == FORMAT_XVID && _resolution == "1080p")
            {
                return "1536";
            }
            else if (_quality == "medium" && _codec == FORMAT_XVID && _resolution == "1080p")
            {
                return "2048";
            }
            else if (_quality == VIDEO_QUALITY_HIGH && _codec == FORMAT_XVID && _resolution == "1080p")
            {
                return "3072";
            }
            else if (_quality == "best" && _codec == FORMAT_XVID && _resolution == "1080p")
            {
                return "4096";
            }


            // H.264
            else if (_quality == "basic" && _codec == FORMAT_H264 && _resolution == RESOLUTION_VGA)
            {
                return "768";
            }
            else if (_quality == "medium" && _codec == FORMAT_H264 && _resolution == RESOLUTION_VGA)
            {
                return "1024";
            }
            else if (_quality == VIDEO_QUALITY_HIGH && _codec == FORMAT_H264 && _resolution == RESOLUTION_VGA)
            {
                return "1536";
            }
            else if (_quality == "best" && _codec == FORMAT_H264 && _resolution == RESOLUTION_VGA)
            {
                return "2048";
            }
            else if (_quality == "basic" && _codec == FORMAT_H264 && _resolution == "1080p")
            {
                return "2048";
            }
            else if (_quality == "medium" && _codec == FORMAT_H264 && _resolution == "1080p")
            {
                return "3072";
            }
            else if (_quality == VIDEO_QUALITY_HIGH && _codec == FORMAT_H264 && _resolution == "1080p")
            {
                return "4096";
            }
            else if (_quality == "best" && _codec == FORMAT_H264 && _resolution == "1080p")
            {
                return "5120";
            }
            // The fallback equals the high-quality VGA value.
            return "1536";
        }

        /// <summary>
        /// _firmware is not read. The four quality words map to 64, 128, 160 and 192; any other
        /// word, null included, gets the medium value 128.
        /// </summary>
        public override string getVWAudioBitrate(string _quality, double _firmware)
        {
            if (_quality == "basic")
            {
                return "64";
            }
            else if (_quality == "medium")
            {
                return "128";
            }
            else if (_quality == VIDEO_QUALITY_HIGH)
            {
                return "160";
            }
            else if (_quality == "best")
            {
                return "192";
            }
            return "128";
        }
    }
}
