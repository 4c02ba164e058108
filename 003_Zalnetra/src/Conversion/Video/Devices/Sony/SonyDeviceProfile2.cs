/*
 * Supplies the encoding settings offered for one device family. The constructor fills ProfileArray
 * with two codec catalogs built from the private arrays: an MPEG-4 catalog with one QVGA level,
 * and an MPEG-4 AVC catalog with QVGA, VGA and D1 levels. Each getVW override turns codec,
 * resolution, quality and firmware arguments into concrete setting strings such as codec names,
 * level, frame size, bitrates and extra encoder flags. The overrides keep no state and can be
 * called in any order, and they compare against the FORMAT_ and RESOLUTION_ constants and a few
 * string literals.
 */
namespace Zalnetra.Conversion.Video.Devices.Sony
{
    class SonyDeviceProfile2 : DeviceProfile
    {
        // MPEG-4
        private string newProfile = "MPEG-4";
        /// <summary>
        /// This is the only audio codec here: both catalogs take it, and getVWAudioCodec returns
        /// the same literal whatever codec it is given.
        /// </summary>
        private string newAudioCodec = "AAC-LC";
        private string[] newProfileProfiles = { "Simple Profile" };
        /// <summary>
        /// These modes, together with the frame-size, level, bitrate, channel and sample arrays
        /// below, are passed to both catalogs, so an edit here changes the MPEG-4 and the AVC
        /// choices at once.
        /// </summary>
        private string[] newProfileModes = { "ABR", "Automated 2-Pass" };
        private string[] newProfileFrameSizes = { "Original" };
        private string[] newProfileLevels = { "ABR" };
        /// <summary>
        /// Every value getVWAudioBitrate can return (64, 96, 128, 160) is in this list.
        /// </summary>
        private string[] newProfileBitrates = { "32", "48", "64", "80", "96", "112", "128", "160" };
        private string[] newProfileChannels = { "Original", "Mono", "Stereo" };
        private string[] newProfileSample = { "Original", "24000", "44100", "48000" };

        //QVGA
        private string qvgaLevel = "Unrestricted";
        private string[] qvgaBitrates = { "384", "512", "768", "1024", "1536", "2048" };
        private string[] qvgaHeight = { "Auto", "Original", "160", "320", "368", "480" };
        private string[] qvgaWidth = { "Auto", "Original", "120", "180", "208", "240", "272" };
        private string[] qvgaFramerates = { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        private string[] qvgaSize = { "320x240" };


        // MPEG-4 AVC
        private string newProfile2 = "MPEG-4 AVC";
        private string[] newProfile2Profiles = { "Baseline Profile", "Main Profile" };

        //QVGA
        private string qvga2Level = "Level 1.3";
        private string[] qvga2Bitrates = { "192", "256", "384", "512", "640", "768" };
        private string[] qvga2Height = { "Auto", "Original", "160", "320", "368", "480" };
        private string[] qvga2Width = { "Auto", "Original", "120", "180", "208", "240" };
        /// <summary>
        /// This frame-rate list is also handed to the VGA and D1 levels in the constructor, because
        /// those levels declare no frame-rate array of their own.
        /// </summary>
        private string[] qvga2Framerates = { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        private string[] qvga2Size = { "320x240" };

        //VGA
        private string vga2Level = "Level 2.1";
        private string[] vga2Bitrates = { "512", "768", "1024", "1536", "2048", "2560" };
        private string[] vga2Height = { "Auto", "Original", "160", "320", "352", "480" };
        private string[] vga2Width = { "Auto", "Original", "120", "180", "240", "272", "360", "306", "320", "480" };
        private string[] vga2Size = { "320x240", "480x272" };


        //D1
        private string d1_2Level = "Level 3";
        private string[] d1_2Bitrates = { "768", "1024", "1536", "2048", "3072", "4196", "5120" };
        private string[] d1_2Height = { "Auto", "Original", "160", "320", "480", "640", "720" };
        private string[] d1_2Width = { "Auto", "Original", "120", "180", "240", "272", "320", "360", "480" };
        private string[] d1_2Size = { "720x480" };


        public SonyDeviceProfile2()
        {
            CodecCatalog mp4_Simple = new CodecCatalog(newProfile, newAudioCodec, newProfileProfiles,
            newProfileModes, newProfileFrameSizes, newProfileLevels, newProfileBitrates,
            newProfileChannels, newProfileSample);
            // The MPEG-4 catalog gets one level only, so its only size entry is 320x240.
            mp4_Simple.AddLevel(qvgaLevel, qvgaBitrates, qvgaHeight, qvgaWidth, qvgaFramerates, qvgaSize);
            ProfileArray.Add(mp4_Simple);

            // Apart from the codec name and the profile list, the AVC catalog reuses the MPEG-4
            // argument arrays unchanged.
            CodecCatalog mp4AVC_Baseline = new CodecCatalog(newProfile2, newAudioCodec, newProfile2Profiles,
            newProfileModes, newProfileFrameSizes, newProfileLevels, newProfileBitrates,
            newProfileChannels, newProfileSample);
            mp4AVC_Baseline.AddLevel(qvga2Level, qvga2Bitrates, qvga2Height, qvga2Width, qvga2Framerates, qvga2Size);
            // Levels are added from QVGA through VGA to D1, which is the order they are registered
            // in the catalog.
            mp4AVC_Baseline.AddLevel(vga2Level, vga2Bitrates, vga2Height, vga2Width, qvga2Framerates, vga2Size);
            mp4AVC_Baseline.AddLevel(d1_2Level, d1_2Bitrates, d1_2Height, d1_2Width, qvga2Framerates, d1_2Size);
            ProfileArray.Add(mp4AVC_Baseline);
        }



        /// <summary>
        /// Below firmware 2.0 the result is "MPEG-4" whatever codec was asked for; for example, 1.5
        /// with FORMAT_H264 gives "MPEG-4". From 2.0 up, only FORMAT_MPEG4 maps to "MPEG-4", and
        /// any other codec string, unknown ones included, gets "MPEG-4 AVC".
        /// </summary>
        public override string getVWVideoCodec(string codec, double firmware)
        {
            if (firmware < 2.0)
            {
                return "MPEG-4";
            }
            else
            {
                if (codec == FORMAT_MPEG4)
                    return "MPEG-4";
                if (codec == FORMAT_H264)
                    return "MPEG-4 AVC";
                return "MPEG-4 AVC";
            }
        }

        public override string getVWAudioCodec(string codec)
        {
            return "AAC-LC";
        }

        /// <summary>
        /// The resolution is ignored here, and any codec that is not FORMAT_MPEG4 gets "Main
        /// Profile", the same as H.264.
        /// </summary>
        public override string getVWVideoProfile(string codec, string resolution)
        {
            if (codec == FORMAT_MPEG4)
                return "Simple Profile";
            if (codec == FORMAT_H264)
                return "Main Profile";
            return "Main Profile";
        }

        /// <summary>
        /// CABAC is turned off only for FORMAT_MPEG4 and is true for every other codec string.
        /// </summary>
        public override bool getVWVideoCABAC(string codec)
        {
            if (codec == FORMAT_MPEG4)
                return false;
            if (codec == FORMAT_H264)
                return true;
            return true;
        }

        /// <summary>
        /// The AVC level is "Level 2.1" whatever the resolution, which matches the VGA level
        /// registered in the constructor, not the QVGA or D1 one.
        /// </summary>
        public override string getVWVideoLevel(string codec, string resolution)
        {
            if (codec == FORMAT_MPEG4)
                return "Unrestricted";
            if (codec == FORMAT_H264)
            {
                return "Level 2.1";
            }
            return "Level 2.1";
        }

        /// <summary>
        /// The 480 width needs all three conditions. For example, firmware 3.2 with H.264 at VGA
        /// fails the firmware check and gets 368. The QVGA case compares against the literal "qvga"
        /// and not a constant, and any other resolution gives "Auto".
        /// </summary>
        public override string getVWVideoWidth(string codec, string resolution, double firmware)
        {
            if (firmware >= 3.3 && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "480";
            }
            else
            {
                if (resolution == "qvga")
                {
                    return "320";
                }
                else if (resolution == RESOLUTION_VGA)
                {
                    return "368";
                }
                else
                {
                    return "Auto";
                }
            }
        }

        /// <summary>
        /// This mirrors getVWVideoWidth branch for branch, so the pairs are 480x272, 320x240 for
        /// "qvga", 368x208 for VGA, and Auto otherwise. A change to one method needs the same
        /// change in the other.
        /// </summary>
        public override string getVWVideoHeight(string codec, string resolution, double firmware)
        {
            if (firmware >= 3.3 && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "272";
            }
            else
            {
                if (resolution == "qvga")
                {
                    return "240";
                }
                else if (resolution == RESOLUTION_VGA)
                {
                    return "208";
                }
                else
                {
                    return "Auto";
                }
            }
        }

        /// <summary>
        /// Both arguments are ignored, so the result is 320x240 even when the width and height
        /// methods give 480x272.
        /// </summary>
        public override string getVWVideoMaxRes(string codec, string resolution)
        {
            return "320x240";
        }

        public override bool getVWVideoVgaUUID(string resolution)
        {
            return false;
        }

        /// <summary>
        /// Extra encoder options come back only when flags is exactly "on" and the codec is one of
        /// the two known formats. "off", any other flag value, or an unknown codec gives an empty
        /// string.
        /// </summary>
        public override string getVWVideoCli(string flags, string codec, string resolution)
        {
            if (flags == "off")
                return "";
            if (flags == "on" && codec == FORMAT_MPEG4)
                return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
            if (flags == "on" && codec == FORMAT_H264)
                return "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -flags2 +mixed_refs -me_method umh -subq 6 -trellis 1 -refs 3 -me_range 16 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -qmin 10 -qmax 51 -qdiff 4";
            return "";
        }



        /// <summary>
        /// Below firmware 2.8, MPEG-4 with a known quality returns 384/512/640/768 and ignores
        /// resolution. An unknown quality at that firmware, and H.264 at any firmware, falls
        /// through to the table below. For example, MPEG-4 "high" gives 640 at firmware 2.5 but
        /// 1024 at 3.0.
        /// </summary>
        public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
        {
            if (firmware < 2.8)
            {
                if (codec == FORMAT_MPEG4)
                {
                    if (quality == "basic")
                    {
                        return "384";
                    }
                    else if (quality == "medium")
                    {
                        return "512";
                    }
                    else if (quality == "high")
                    {
                        return "640";
                    }
                    else if (quality == "best")
                    {
                        return "768";
                    }
                }
            }

            // In this table both codecs and both resolutions share one mapping: basic 512, medium
            // 768, high 1024, best 1536.
            if (quality == "basic" && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "512";
            }
            else if (quality == "medium" && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "768";
            }
            else if (quality == "high" && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "1024";
            }
            else if (quality == "best" && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "1536";
            }
            else if (quality == "basic" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "512";
            }
            else if (quality == "medium" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "768";
            }
            else if (quality == "high" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "1024";
            }
            else if (quality == "best" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "1536";
            }
            else if (quality == "basic" && codec == FORMAT_H264 && resolution == "qvga")
            {
                return "512";
            }
            else if (quality == "medium" && codec == FORMAT_H264 && resolution == "qvga")
            {
                return "768";
            }
            else if (quality == "high" && codec == FORMAT_H264 && resolution == "qvga")
            {
                return "1024";
            }
            else if (quality == "best" && codec == FORMAT_H264 && resolution == "qvga")
            {
                return "1536";
            }
            else if (quality == "basic" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "512";
            }
            else if (quality == "medium" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "768";
            }
            else if (quality == "high" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "1024";
            }
            else if (quality == "best" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "1536";
            }
            else
            {
                // Unknown qualities, codecs or resolutions all land on 768, which is the same as
                // "medium".
                return "768";
            }

        }

        /// <summary>
        /// "best" rises to 160 only from firmware 2.8 up. Below that it gets 128, the same as
        /// "high", and so does any unrecognised quality. For example, "best" at 2.5 gives 128 and
        /// at 3.0 gives 160.
        /// </summary>
        public override string getVWAudioBitrate(string quality, double firmware)
        {
            if (quality == "basic")
            {
                return "64";
            }
            else if (quality == "medium")
            {
                return "96";
            }
            else if (quality == "high")
            {
                return "128";
            }
            else if (quality == "best" && firmware < 2.8)
            {
                return "128";
            }
            else if (quality == "best")
            {
                return "160";
            }
            else
            {
                return "128";
            }
        }

    }
}
