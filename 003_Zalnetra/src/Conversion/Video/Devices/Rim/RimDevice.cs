/*
 * Describes what one device family accepts for MPEG-4 and H.264 output and picks default options
 * for it from codec, resolution and quality keys. The constructor turns the option arrays into two
 * CodecCatalog entries: MPEG-4 with one level and H.264 with two levels. It adds both to the
 * inherited ProfileArray. Each getVW override maps its keys to a single option string through a
 * chain of exact, case-sensitive string comparisons, falling back to a fixed value when nothing
 * matches. The firmware arguments are accepted but never read.
 */
namespace Zalnetra.Conversion.Video.Devices.Rim
{
    class RimDevice : DeviceProfile
    {
        /// <summary>
        /// Same text that getVWVideoCodec returns for MPEG-4.
        /// </summary>
        private string mpeg4Codec = "MPEG-4";
        /// <summary>
        /// One audio codec is shared by both catalogs; getVWAudioCodec returns this same value for
        /// any input.
        /// </summary>
        private string audioCodec = "AAC-LC";
        private string[] mpeg4Profiles = new string[] { "Simple Profile" };
        /// <summary>
        /// This array and the audio and aspect-ratio arrays below are passed as the same instances
        /// to both catalogs in the constructor.
        /// </summary>
        private string[] videoEncodeModes = new string[] { "ABR", "Automated 2-Pass" };
        private string[] aspectRatios = new string[] { "Original" };
        private string[] audioEncodeModes = new string[] { "ABR" };
        /// <summary>
        /// Every value getVWAudioBitrate can return (64, 96, 128, 160) is an entry in this list.
        /// </summary>
        private string[] audioBitrates = new string[] { "32", "48", "64", "80", "96", "112", "128", "160" };
        private string[] audioChannels = new string[] { "Original", "Mono", "Stereo" };
        private string[] audioSampleRates = new string[] { "Original", "24000", "44100", "48000" };

        private string mpeg4Level = "Unrestricted";
        /// <summary>
        /// Every MPEG-4 value getVWVideoBitrate returns (512, 768, 1024, 1536, 2048) is an entry
        /// here.
        /// </summary>
        private string[] mpeg4Bitrates = new string[] { "128", "256", "384", "512", "576", "640", "768", "1024", "1536", "2048" };
        /// <summary>
        /// "Auto" and "Original" sit beside the numeric widths; getVWVideoWidth and
        /// getVWVideoHeight always return "Auto".
        /// </summary>
        private string[] mpeg4Widths = new string[] { "Auto", "Original", "160", "320", "480" };
        private string[] mpeg4Heights = new string[] { "Auto", "Original", "120", "176", "208", "240", "272", "320", "360" };
        private string[] mpeg4Framerates = new string[] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        /// <summary>
        /// Both values getVWVideoMaxRes can return appear here.
        /// </summary>
        private string[] mpeg4MaxResolutions = new string[] { "320x240", "480x360" };

        private string h264Codec = "H.264";
        private string[] h264Profiles = new string[] { "Baseline Profile" };
        private string h264Level13 = "Level 1.3";
        /// <summary>
        /// The H.264 "qvga" results of getVWVideoBitrate are 512 or 768, both in this list, and 768
        /// is its largest entry.
        /// </summary>
        private string[] h264Level13Bitrates = new string[] { "192", "256", "384", "512", "640", "768" };
        private string[] h264Level13Widths = new string[] { "Auto", "Original", "160", "320", "368", "416" };
        private string[] h264Level13Heights = new string[] { "Auto", "Original", "120", "176", "208", "240" };
        /// <summary>
        /// One frame-rate list serves both H.264 levels.
        /// </summary>
        private string[] h264Framerates = new string[] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        /// <summary>
        /// Its single entry is what getVWVideoMaxRes returns for "qvga".
        /// </summary>
        private string[] h264Level13MaxResolutions = new string[] { "320x240" };

        private string h264Level22 = "Level 2.2";
        /// <summary>
        /// Covers the H.264 VGA results of getVWVideoBitrate: 768, 1024, 1536 and 2048.
        /// </summary>
        private string[] h264Level22Bitrates = new string[] { "512", "768", "1024", "1536", "2048" };
        private string[] h264Level22Widths = new string[] { "Auto", "Original", "160", "320", "480" };
        private string[] h264Level22Heights = new string[] { "Auto", "Original", "120", "180", "240", "272", "320", "360" };
        private string[] h264Level22MaxResolutions = new string[] { "320x240", "480x360" };

        /// <summary>
        /// Each catalog gets its levels before it is added to ProfileArray. MPEG-4 is added first,
        /// then H.264, which gets Level 1.3 before Level 2.2.
        /// </summary>
        public RimDevice()
        {
            CodecCatalog mpeg4 = new CodecCatalog(mpeg4Codec, audioCodec, mpeg4Profiles, videoEncodeModes, aspectRatios, audioEncodeModes, audioBitrates, audioChannels, audioSampleRates);
            mpeg4.AddLevel(mpeg4Level, mpeg4Bitrates, mpeg4Widths, mpeg4Heights, mpeg4Framerates, mpeg4MaxResolutions);
            ProfileArray.Add(mpeg4);

            CodecCatalog h264 = new CodecCatalog(h264Codec, audioCodec, h264Profiles, videoEncodeModes, aspectRatios, audioEncodeModes, audioBitrates, audioChannels, audioSampleRates);
            h264.AddLevel(h264Level13, h264Level13Bitrates, h264Level13Widths, h264Level13Heights, h264Framerates, h264Level13MaxResolutions);
            h264.AddLevel(h264Level22, h264Level22Bitrates, h264Level22Widths, h264Level22Heights, h264Framerates, h264Level22MaxResolutions);
            ProfileArray.Add(h264);
        }

        /// <summary>
        /// Returns the same codec names the catalogs were built with; any codec other than the two
        /// format constants falls back to "H.264".
        /// </summary>
        public override string getVWVideoCodec(string codec, double firmware)
        {
                                if(codec == FORMAT_MPEG4)
                                {
                                        return "MPEG-4";
                                }
                                if(codec == FORMAT_H264)
                                {
                                        return "H.264";
                                }

                return "H.264";
        }

        public override string getVWAudioCodec(string codec)
        {
					return "AAC-LC";
	}

        /// <summary>
        /// MPEG-4 maps to Simple Profile, H.264 and anything unrecognised to Baseline Profile,
        /// matching the single profile in each catalog.
        /// </summary>
        public override string getVWVideoProfile(string codec, string resolution)
        {
                                if(codec == FORMAT_MPEG4)
                                {
                                        return "Simple Profile";
                                }
                                if(codec == FORMAT_H264)
                                {
                                        return "Baseline Profile";
                                }

                return "Baseline Profile";
        }

        /// <summary>
        /// CABAC is reported off for every codec.
        /// </summary>
        public override bool getVWVideoCABAC(string codec)
        {
                return false;
        }

        /// <summary>
        /// MPEG-4 is checked first, so its resolution is ignored. For H.264, "qvga" gives Level 1.3
        /// and the VGA constant gives Level 2.2. Any other resolution or codec also gives Level
        /// 2.2. These strings match the level names added in the constructor.
        /// </summary>
        public override string getVWVideoLevel(string codec, string resolution)
        {
                                if(codec == FORMAT_MPEG4)
                                {
                                        return "Unrestricted";
                                }
                                if(codec == FORMAT_H264 && resolution == "qvga")
                                {
                                        return "Level 1.3";
                                }
                                if(codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
                                {
                                        return "Level 2.2";
                                }

                return "Level 2.2";
        }

        public override string getVWVideoWidth(string codec, string resolution, double firmware)
        {
					return "Auto";
	}

        public override string getVWVideoHeight(string codec, string resolution, double firmware)
        {
					return "Auto";
	}

        /// <summary>
        /// Only the resolution is read. "qvga" gives 320x240, while the VGA constant or any other
        /// value gives 480x360.
        /// </summary>
        public override string getVWVideoMaxRes(string codec, string resolution)
        {

                                if(resolution == "qvga")
                                {
                                        return "320x240";
                                }
                                if(resolution == RESOLUTION_VGA)
                                {
                                        return "480x360";
                                }
                                return "480x360";
        }

               /// <summary>
               /// Reports false for every resolution.
               /// </summary>
               public override bool getVWVideoVgaUUID(string resolution)
        {
                return false;
        }

        /// <summary>
        /// "off" returns an empty string. "on" returns a fixed encoder option string for the
        /// matching codec. Any other flag value, or "on" with an unrecognised codec, also returns
        /// an empty string.
        /// </summary>
        public override string getVWVideoCli(string flags, string codec, string resolution)
        {
                if(flags == "off")
                {
                        return "";
                }
                if(flags == "on" && codec == FORMAT_MPEG4)
                {
                        return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
                }
                if(flags == "on" && codec == FORMAT_H264)
                {
                        return "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -flags2 +mixed_refs -me_method umh -subq 6 -trellis 1 -refs 3 -me_range 16 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -qmin 10 -qmax 51 -qdiff 4";
                }
                return "";
        }

        /// <summary>
        /// Looks up one of sixteen quality/codec/resolution combinations. For example, "medium",
        /// MPEG-4 and the VGA constant give "1024". For H.264 at "qvga", medium, high and best all
        /// give "768". Firmware is not consulted.
        /// </summary>
        public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
        {

                                if(quality == "basic" && codec == FORMAT_MPEG4 && resolution == "qvga")
                                {
                                        return "512";
                                }
                                if(quality == "medium" && codec == FORMAT_MPEG4 && resolution == "qvga")
                                {
                                        return "768";
                                }
                                // High quality is compared through a constant while the other
                                // three levels are literal strings, so a key such as "Basic" in
                                // another case matches none of them.
                                if(quality == VIDEO_QUALITY_HIGH && codec == FORMAT_MPEG4 && resolution == "qvga")
                                {
                                        return "1024";
                                }
                                if(quality == "best" && codec == FORMAT_MPEG4 && resolution == "qvga")
                                {
                                        return "1536";
                                }
                                if(quality == "basic" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
                                {
                                        return "768";
                                }
                                if(quality == "medium" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
                                {
                                        return "1024";
                                }
                                if(quality == VIDEO_QUALITY_HIGH && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
                                {
                                        return "1536";
                                }
                                if(quality == "best" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
                                {
                                        return "2048";
                                }
                                if(quality == "basic" && codec == FORMAT_H264 && resolution == "qvga")
                                {
                                        return "512";
                                }
                                if(quality == "medium" && codec == FORMAT_H264 && resolution == "qvga")
                                {
                                        return "768";
                                }
                                if(quality == VIDEO_QUALITY_HIGH && codec == FORMAT_H264 && resolution == "qvga")
                                {
                                        return "768";
                                }
                                if(quality == "best" && codec == FORMAT_H264 && resolution == "qvga")
                                {
                                        return "768";
                                }
                                if(quality == "basic" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
                                {
                                        return "768";
                                }
                                if(quality == "medium" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
                                {
                                        return "1024";
                                }
                                if(quality == VIDEO_QUALITY_HIGH && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
                                {
                                        return "1536";
                                }
                                if(quality == "best" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
                                {
                                        return "2048";
                                }

                // Any combination not listed above, including an unrecognised quality, codec or
                // resolution, gets 768.
                return "768";
        }

        /// <summary>
        /// Maps basic, medium, high and best to 64, 96, 128 and 160; firmware is not read.
        /// </summary>
        public override string getVWAudioBitrate(string quality, double firmware)
        {

                                if(quality == "basic")
                                {
                                        return "64";
                                }
                                if(quality == "medium")
                                {
                                        return "96";
                                }
                                if(quality == VIDEO_QUALITY_HIGH)
                                {
                                        return "128";
                                }
                                if(quality == "best")
                                {
                                        return "160";
                                }

                // An unrecognised quality gets 128, the same as high.
                return "128";
        }
    }
}
