/*
 * Two device profiles that describe what a target player accepts and pick default encoder settings
 * from a few string choices. Each constructor builds an MPEG-4 catalog with one level and an H.264
 * catalog with three levels, and appends both to the inherited ProfileArray. The overrides answer
 * settings queries from codec, resolution, quality and flags, falling back to fixed defaults for
 * anything they do not match. The legacy class differs in H.264 level, VGA UUID, command-line
 * options and bitrate choices; its field data is the same.
 */
namespace Zalnetra.Conversion.Video.Devices.Apple
{
    /// <summary>
    /// Settings here are plain string literals compared with ==, which in C# compares string
    /// contents case-sensitively; a null or unrecognised argument never throws and instead lands in
    /// each method's final else branch.
    /// </summary>
    class AppleDeviceProfile : DeviceProfile
    {
        /// <summary>
        /// C# runs these field initializers before the constructor body, so every array is already
        /// filled when the catalogs are built from them.
        /// </summary>
        private string mpeg4Name = "MPEG-4";
        private string audioName = "AAC-LC";
        private string[] mpeg4Profiles = new string[] { "Simple Profile" };
        /// <summary>
        /// Shared by both codec catalogs, as are the audio and aspect arrays below, so editing one
        /// of them changes the choices offered for MPEG-4 and H.264 alike.
        /// </summary>
        private string[] videoModes = new string[] { "ABR", "Automated 2-Pass" };
        private string[] aspectOptions = new string[] { "Original" };
        private string[] audioModes = new string[] { "ABR" };
        /// <summary>
        /// Every value getVWAudioBitrate can return (64, 96, 128, 160) appears in this list.
        /// </summary>
        private string[] audioBitrates = new string[] { "32", "48", "64", "80", "96", "112", "128", "160" };
        private string[] audioChannels = new string[] { "Original", "Mono", "Stereo" };
        private string[] audioSampleRates = new string[] { "Original", "24000", "44100", "48000" };
        /// <summary>
        /// MPEG-4 gets this single level, and getVWVideoLevel returns the same text for MPEG-4, so
        /// the two must be edited together.
        /// </summary>
        private string mpeg4Level = "Unrestricted";
        private string[] mpeg4Bitrates = new string[] { "128", "256", "384", "512", "576", "640", "768", "1024", "1536", "2432" };
        /// <summary>
        /// The first entry, Auto, is the value getVWVideoWidth always returns; the Heights lists
        /// also start with Auto for the same reason.
        /// </summary>
        private string[] mpeg4Widths = new string[] { "Auto", "Original", "160", "320", "480", "640", "720" };
        private string[] mpeg4Heights = new string[] { "Auto", "Original", "120", "176", "208", "240", "272", "320", "360", "480" };
        private string[] mpeg4FrameRates = new string[] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        private string[] mpeg4MaxResolutions = new string[] { "320x240", "640x480" };
        private string h264Name = "H.264";
        private string[] h264Profiles = new string[] { "Baseline Profile" };
        /// <summary>
        /// Each H.264 level is a name plus bitrate, width, height and max-resolution lists, all of
        /// which are handed to AddLevel together in the constructor.
        /// </summary>
        private string level13Name = "Level 1.3";
        private string[] level13Bitrates = new string[] { "192", "256", "384", "512", "640", "768" };
        private string[] level13Widths = new string[] { "Auto", "Original", "160", "320", "368", "416" };
        private string[] level13Heights = new string[] { "Auto", "Original", "120", "176", "208", "240" };
        /// <summary>
        /// The three H.264 levels share this one frame-rate list.
        /// </summary>
        private string[] h264FrameRates = new string[] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        private string[] level13MaxResolutions = new string[] { "320x240" };
        private string level21Name = "Level 2.1";
        private string[] level21Bitrates = new string[] { "512", "768", "1024", "1536", "2048", "2560" };
        private string[] level21Widths = new string[] { "Auto", "Original", "160", "320", "480" };
        private string[] level21Heights = new string[] { "Auto", "Original", "120", "180", "240", "272", "306", "320" };
        /// <summary>
        /// Holds 480x320, the value getVWVideoMaxRes gives for a resolution that is neither qvga
        /// nor VGA, which getVWVideoLevel maps to this level.
        /// </summary>
        private string[] level21MaxResolutions = new string[] { "320x240", "480x320" };
        private string level3Name = "Level 3";
        private string[] level3Bitrates = new string[] { "768", "1024", "1536", "2048", "3072", "4196", "5120" };
        private string[] level3Widths = new string[] { "Auto", "Original", "160", "320", "480", "640", "720" };
        private string[] level3Heights = new string[] { "Auto", "Original", "120", "180", "240", "272", "320", "360", "480" };
        private string[] level3MaxResolutions = new string[] { "320x240", "480x320", "640x480" };

        /// <summary>
        /// The catalogs are appended in a fixed order, MPEG-4 first and then H.264, so any consumer
        /// that reads ProfileArray by position sees them in that order.
        /// </summary>
        public AppleDeviceProfile()
        {
            // The catalog pairs the MPEG-4 video name with the AAC-LC audio name and takes the
            // shared mode, aspect and audio lists.
            CodecCatalog i_mp4 = new CodecCatalog(mpeg4Name, audioName, mpeg4Profiles, videoModes, aspectOptions, audioModes, audioBitrates, audioChannels, audioSampleRates);
            // Exactly one level is added for MPEG-4; the level lists describe only this codec's
            // limits.
            i_mp4.AddLevel(mpeg4Level, mpeg4Bitrates, mpeg4Widths, mpeg4Heights, mpeg4FrameRates, mpeg4MaxResolutions);
            ProfileArray.Add(i_mp4);

            // The H.264 catalog reuses the same audio and mode arrays as MPEG-4 and differs only
            // in its name, profiles and levels.
            CodecCatalog i_h264 = new CodecCatalog(h264Name, audioName, h264Profiles, videoModes, aspectOptions, audioModes, audioBitrates, audioChannels, audioSampleRates);
            // Levels are added from lowest to highest, 1.3, 2.1 and then 3, each with a wider set
            // of maximum resolutions than the last.
            i_h264.AddLevel(level13Name, level13Bitrates, level13Widths, level13Heights, h264FrameRates, level13MaxResolutions);
            i_h264.AddLevel(level21Name, level21Bitrates, level21Widths, level21Heights, h264FrameRates, level21MaxResolutions);
            i_h264.AddLevel(level3Name, level3Bitrates, level3Widths, level3Heights, h264FrameRates, level3MaxResolutions);
            ProfileArray.Add(i_h264);
        }

        /// <summary>
        /// firmware is ignored. Only FORMAT_MPEG4 yields MPEG-4; any other codec, including null,
        /// yields H.264. The returned text repeats mpeg4Name or h264Name, so renaming a catalog
        /// also needs this literal changed.
        /// </summary>
        public override string getVWVideoCodec(string codec, double firmware)
        {
            if (codec == FORMAT_MPEG4) { return "MPEG-4"; }
            else if (codec == FORMAT_H264) { return "H.264"; }
            else { return "H.264"; }
        }

        /// <summary>
        /// Always AAC-LC for every codec, matching audioName in both catalogs.
        /// </summary>
        public override string getVWAudioCodec(string codec)
        {
            return "AAC-LC";
        }

        /// <summary>
        /// resolution is ignored; the result is the single profile name from mpeg4Profiles or
        /// h264Profiles, with H.264's Baseline Profile as the default for unknown codecs.
        /// </summary>
        public override string getVWVideoProfile(string codec, string resolution)
        {
            if (codec == FORMAT_MPEG4) { return "Simple Profile"; }
            else if (codec == FORMAT_H264) { return "Baseline Profile"; }
            else { return "Baseline Profile"; }
        }

        /// <summary>
        /// Always false for every codec.
        /// </summary>
        public override bool getVWVideoCABAC(string codec)
        {
            return false;
        }

        /// <summary>
        /// The level is chosen so that the max resolution from getVWVideoMaxRes appears in that
        /// level's list: qvga goes to Level 1.3 with 320x240, VGA to Level 3 with 640x480, and
        /// anything else to Level 2.1 with 480x320.
        /// </summary>
        public override string getVWVideoLevel(string codec, string resolution)
        {
            // MPEG-4 is tested first, so its level does not depend on resolution; the resolution
            // branches below apply only to H.264.
            if (codec == FORMAT_MPEG4)
            {
                return "Unrestricted";
            }
            else if (codec == FORMAT_H264 && resolution == "qvga")
            {
                return "Level 1.3";
            }
            else if (codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "Level 3";
            }
            else { return "Level 2.1"; }
        }

        /// <summary>
        /// Returns the Auto width option for all inputs; getVWVideoHeight below does the same for
        /// height.
        /// </summary>
        public override string getVWVideoWidth(string codec, string resolution, double firmware)
        {
            return "Auto";
        }

        public override string getVWVideoHeight(string codec, string resolution, double firmware)
        {
            return "Auto";
        }

        /// <summary>
        /// Depends only on resolution, not codec. An unrecognised or null resolution gives 480x320.
        /// </summary>
        public override string getVWVideoMaxRes(string codec, string resolution)
        {
            if (resolution == "qvga")
            {
                return "320x240";
            }
            else if (resolution == RESOLUTION_VGA)
            {
                return "640x480";
            }
            else { return "480x320"; }
        }

        /// <summary>
        /// True only when resolution equals RESOLUTION_VGA; every other value, null included, gives
        /// false.
        /// </summary>
        public override bool getVWVideoVgaUUID(string resolution)
        {
            if (resolution == RESOLUTION_VGA)
            {
                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// flags acts as an on/off switch: off and any value other than on both yield an empty
        /// option string, and so does H.264 at a resolution that is neither qvga nor VGA.
        /// </summary>
        public override string getVWVideoCli(string flags, string codec, string resolution)
        {
            if (flags == "off")
            {
                return "";
            }
            else if (flags == "on" && codec == FORMAT_MPEG4)
            {
                // MPEG-4 gets one option set regardless of resolution.
                return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
            }
            else if (flags == "on" && codec == FORMAT_H264 && resolution == "qvga")
            {
                // The qvga H.264 options use three reference frames with mixed references.
                return "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -flags2 +mixed_refs -me_method umh -subq 6 -trellis 1 -refs 3 -me_range 16 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -qmin 10 -qmax 51 -qdiff 4";
            }
            else if (flags == "on" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                // Same as the qvga set but with a single reference frame and without the flags2
                // mixed-references option.
                return "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method umh -subq 6 -trellis 1 -refs 1 -me_range 16 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -qmin 10 -qmax 51 -qdiff 4";
            }
            else { return ""; }
        }

        /// <summary>
        /// A lookup over quality, codec and resolution; firmware is ignored. For example, medium
        /// quality with FORMAT_H264 and qvga returns 512, while the same request with FORMAT_MPEG4
        /// returns 768. Any combination not listed, such as an unknown quality or a resolution
        /// other than qvga or VGA, falls through to 768.
        /// </summary>
        public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
        {
            // For each codec and resolution the four qualities rise in the order basic, medium,
            // high, best; the values are kbps strings, matching how the bitrate arrays are
            // written.
            if (quality == "basic" && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "512";
            }
            else if (quality == "medium" && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "768";
            }
            else if (quality == VIDEO_QUALITY_HIGH && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "1024";
            }
            else if (quality == "best" && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "1536";
            }
            else if (quality == "basic" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "768";
            }
            else if (quality == "medium" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "1024";
            }
            else if (quality == VIDEO_QUALITY_HIGH && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "1536";
            }
            else if (quality == "best" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "2048";
            }
            else if (quality == "basic" && codec == FORMAT_H264 && resolution == "qvga")
            {
                // At qvga, where getVWVideoLevel picks Level 1.3, the four H.264 values 384, 512,
                // 640 and 768 all appear in level13Bitrates.
                return "384";
            }
            else if (quality == "medium" && codec == FORMAT_H264 && resolution == "qvga")
            {
                return "512";
            }
            else if (quality == VIDEO_QUALITY_HIGH && codec == FORMAT_H264 && resolution == "qvga")
            {
                return "640";
            }
            else if (quality == "best" && codec == FORMAT_H264 && resolution == "qvga")
            {
                return "768";
            }
            else if (quality == "basic" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "512";
            }
            else if (quality == "medium" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "768";
            }
            else if (quality == VIDEO_QUALITY_HIGH && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "1024";
            }
            else if (quality == "best" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "1408";
            }
            else { return "768"; }
        }

        /// <summary>
        /// firmware is ignored. The quality names match those used for video bitrate; an
        /// unrecognised quality gives 128, the same value as high.
        /// </summary>
        public override string getVWAudioBitrate(string quality, double firmware)
        {
            if (quality == "basic") { return "64"; }
            else if (quality == "medium") { return "96"; }
            else if (quality == VIDEO_QUALITY_HIGH) { return "128"; }
            else if (quality == "best") { return "160"; }
            else { return "128"; }
        }
    }

    /// <summary>
    /// Built from the same field values and in the same catalog order as AppleDeviceProfile; only
    /// the override methods give different answers.
    /// </summary>
    class AppleLegacyDeviceProfile : DeviceProfile
    {
        private string mpeg4Name = "MPEG-4";
        private string audioName = "AAC-LC";
        private string[] mpeg4Profiles = new string[] { "Simple Profile" };
        private string[] videoModes = new string[] { "ABR", "Automated 2-Pass" };
        private string[] aspectOptions = new string[] { "Original" };
        private string[] audioModes = new string[] { "ABR" };
        private string[] audioBitrates = new string[] { "32", "48", "64", "80", "96", "112", "128", "160" };
        private string[] audioChannels = new string[] { "Original", "Mono", "Stereo" };
        private string[] audioSampleRates = new string[] { "Original", "24000", "44100", "48000" };
        private string mpeg4Level = "Unrestricted";
        private string[] mpeg4Bitrates = new string[] { "128", "256", "384", "512", "576", "640", "768", "1024", "1536", "2432" };
        private string[] mpeg4Widths = new string[] { "Auto", "Original", "160", "320", "480", "640", "720" };
        private string[] mpeg4Heights = new string[] { "Auto", "Original", "120", "176", "208", "240", "272", "320", "360", "480" };
        private string[] mpeg4FrameRates = new string[] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        private string[] mpeg4MaxResolutions = new string[] { "320x240", "640x480" };
        private string h264Name = "H.264";
        private string[] h264Profiles = new string[] { "Baseline Profile" };
        private string level13Name = "Level 1.3";
        private string[] level13Bitrates = new string[] { "192", "256", "384", "512", "640", "768" };
        private string[] level13Widths = new string[] { "Auto", "Original", "160", "320", "368", "416" };
        private string[] level13Heights = new string[] { "Auto", "Original", "120", "176", "208", "240" };
        private string[] h264FrameRates = new string[] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        private string[] level13MaxResolutions = new string[] { "320x240" };
        private string level21Name = "Level 2.1";
        private string[] level21Bitrates = new string[] { "512", "768", "1024", "1536", "2048", "2560" };
        private string[] level21Widths = new string[] { "Auto", "Original", "160", "320", "480" };
        private string[] level21Heights = new string[] { "Auto", "Original", "120", "180", "240", "272", "306", "320" };
        private string[] level21MaxResolutions = new string[] { "320x240", "480x320" };
        private string level3Name = "Level 3";
        private string[] level3Bitrates = new string[] { "768", "1024", "1536", "2048", "3072", "4196", "5120" };
        private string[] level3Widths = new string[] { "Auto", "Original", "160", "320", "480", "640", "720" };
        private string[] level3Heights = new string[] { "Auto", "Original", "120", "180", "240", "272", "320", "360", "480" };
        private string[] level3MaxResolutions = new string[] { "320x240", "480x320", "640x480" };

        /// <summary>
        /// Constructs catalogs identical to those of AppleDeviceProfile, so the levels offered are
        /// the same even though the level picked for qvga differs.
        /// </summary>
        public AppleLegacyDeviceProfile()
        {
            CodecCatalog i_mp4 = new CodecCatalog(mpeg4Name, audioName, mpeg4Profiles, videoModes, aspectOptions, audioModes, audioBitrates, audioChannels, audioSampleRates);
            i_mp4.AddLevel(mpeg4Level, mpeg4Bitrates, mpeg4Widths, mpeg4Heights, mpeg4FrameRates, mpeg4MaxResolutions);
            ProfileArray.Add(i_mp4);

            CodecCatalog i_h264 = new CodecCatalog(h264Name, audioName, h264Profiles, videoModes, aspectOptions, audioModes, audioBitrates, audioChannels, audioSampleRates);
            i_h264.AddLevel(level13Name, level13Bitrates, level13Widths, level13Heights, h264FrameRates, level13MaxResolutions);
            i_h264.AddLevel(level21Name, level21Bitrates, level21Widths, level21Heights, h264FrameRates, level21MaxResolutions);
            i_h264.AddLevel(level3Name, level3Bitrates, level3Widths, level3Heights, h264FrameRates, level3MaxResolutions);
            ProfileArray.Add(i_h264);
        }

        /// <summary>
        /// Same mapping as AppleDeviceProfile: MPEG-4 only for FORMAT_MPEG4, H.264 otherwise,
        /// firmware unused.
        /// </summary>
        public override string getVWVideoCodec(string codec, double firmware)
        {
            if (codec == FORMAT_MPEG4) { return "MPEG-4"; }
            else if (codec == FORMAT_H264) { return "H.264"; }
            else { return "H.264"; }
        }

        public override string getVWAudioCodec(string codec)
        {
            return "AAC-LC";
        }

        public override string getVWVideoProfile(string codec, string resolution)
        {
            if (codec == FORMAT_MPEG4) { return "Simple Profile"; }
            else if (codec == FORMAT_H264) { return "Baseline Profile"; }
            else { return "Baseline Profile"; }
        }

        public override bool getVWVideoCABAC(string codec)
        {
            return false;
        }

        /// <summary>
        /// Unlike AppleDeviceProfile, qvga H.264 maps to Level 2.1 rather than Level 1.3, so here
        /// only VGA is treated differently from the default.
        /// </summary>
        public override string getVWVideoLevel(string codec, string resolution)
        {
            if (codec == FORMAT_MPEG4)
            {
                return "Unrestricted";
            }
            else if (codec == FORMAT_H264 && resolution == "qvga")
            {
                // 320x240, which getVWVideoMaxRes returns for qvga, is also listed in
                // level21MaxResolutions, so this pairing stays inside the level's range.
                return "Level 2.1";
            }
            else if (codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "Level 3";
            }
            else { return "Level 2.1"; }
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
        /// Same resolution-only mapping as AppleDeviceProfile, with 480x320 for anything other than
        /// qvga or VGA.
        /// </summary>
        public override string getVWVideoMaxRes(string codec, string resolution)
        {
            if (resolution == "qvga")
            {
                return "320x240";
            }
            else if (resolution == RESOLUTION_VGA)
            {
                return "640x480";
            }
            else { return "480x320"; }
        }

        /// <summary>
        /// Always false here, even for RESOLUTION_VGA, which is the case where AppleDeviceProfile
        /// returns true.
        /// </summary>
        public override bool getVWVideoVgaUUID(string resolution)
        {
            return false;
        }

        /// <summary>
        /// H.264 receives one option set at every resolution, so the VGA-specific single-reference
        /// variant used by AppleDeviceProfile never applies here.
        /// </summary>
        public override string getVWVideoCli(string flags, string codec, string resolution)
        {
            if (flags == "off")
            {
                return "";
            }
            else if (flags == "on" && codec == FORMAT_MPEG4)
            {
                return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
            }
            else if (flags == "on" && codec == FORMAT_H264)
            {
                // The three-reference, mixed-references set that AppleDeviceProfile uses only for
                // qvga.
                return "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -flags2 +mixed_refs -me_method umh -subq 6 -trellis 1 -refs 3 -me_range 16 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -qmin 10 -qmax 51 -qdiff 4";
            }
            else { return ""; }
        }

        /// <summary>
        /// Same shape as AppleDeviceProfile's lookup, but H.264 rates equal the MPEG-4 rates for
        /// the same quality and resolution; for example, high quality at qvga returns 1024 for
        /// either codec, against 640 for H.264 in AppleDeviceProfile. Unmatched combinations also
        /// fall back to 768.
        /// </summary>
        public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
        {
            if (quality == "basic" && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "512";
            }
            else if (quality == "medium" && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "768";
            }
            else if (quality == VIDEO_QUALITY_HIGH && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "1024";
            }
            else if (quality == "best" && codec == FORMAT_MPEG4 && resolution == "qvga")
            {
                return "1536";
            }
            else if (quality == "basic" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "768";
            }
            else if (quality == "medium" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "1024";
            }
            else if (quality == VIDEO_QUALITY_HIGH && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "1536";
            }
            else if (quality == "best" && codec == FORMAT_MPEG4 && resolution == RESOLUTION_VGA)
            {
                return "2048";
            }
            else if (quality == "basic" && codec == FORMAT_H264 && resolution == "qvga")
            {
                // At qvga this class picks Level 2.1, and the four H.264 values 512, 768, 1024 and
                // 1536 all appear in level21Bitrates.
                return "512";
            }
            else if (quality == "medium" && codec == FORMAT_H264 && resolution == "qvga")
            {
                return "768";
            }
            else if (quality == VIDEO_QUALITY_HIGH && codec == FORMAT_H264 && resolution == "qvga")
            {
                return "1024";
            }
            else if (quality == "best" && codec == FORMAT_H264 && resolution == "qvga")
            {
                return "1536";
            }
            else if (quality == "basic" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "768";
            }
            else if (quality == "medium" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "1024";
            }
            else if (quality == VIDEO_QUALITY_HIGH && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "1536";
            }
            else if (quality == "best" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
            {
                return "2048";
            }
            else { return "768"; }
        }

        /// <summary>
        /// The same quality-to-bitrate table as AppleDeviceProfile, including the 128 fallback for
        /// unknown quality.
        /// </summary>
        public override string getVWAudioBitrate(string quality, double firmware)
        {
            if(quality == "basic"){return "64";}
            else if(quality == "medium"){return "96";}
            else if(quality == VIDEO_QUALITY_HIGH){return "128";}
            else if(quality == "best"){return "160";}
            else{return "128";}
        }
    }
}
