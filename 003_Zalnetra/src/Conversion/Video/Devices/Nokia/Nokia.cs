/*
 * Defines two device profiles on DeviceProfile, a higher tier and a basic tier, for video
 * conversion. Each constructor packs its option lists into two CodecCatalog objects, MPEG-4 first
 * and then H.264, and adds both to the base class's ProfileArray. The getVW* overrides answer
 * per-setting queries with fixed strings chosen by codec, resolution and quality. Input that
 * matches no branch drops to a fallback value, usually the H.264 one. The two classes share their
 * codec names and audio lists and differ mostly in bitrates, frame sizes and maximum resolutions.
 */
using System;

namespace Zalnetra.Conversion.Video.Devices.Nokia
{
    /// <summary>
    /// Higher-tier profile: MPEG-4 gets an unrestricted level with bitrates up to 2432 and a
    /// 640x480 ceiling, while H.264 stays at Level 1.3 and 320x240.
    /// </summary>
    class NokiaHighProfile : DeviceProfile
    {
        /// <summary>
        /// getVWVideoCodec and getVWAudioCodec return these name strings as they stand, so editing
        /// one changes what callers receive.
        /// </summary>
        private string mpeg4Codec = "MPEG-4";
        private string audioCodec = "AAC-LC";
        private string[] mpeg4Profiles = new string[] { "Simple Profile" };
        /// <summary>
        /// The MPEG-4 and H.264 CodecCatalog constructors are both passed this same array instance.
        /// </summary>
        private string[] zalneTrateControls = new string[] { "ABR", "Automated 2-Pass" };
        private string[] sourceOptions = new string[] { "Original" };
        private string[] audioRateControls = new string[] { "ABR" };
        /// <summary>
        /// getVWAudioBitrate only ever returns 64, 96, 128 or 160 from this list.
        /// </summary>
        private string[] audioBitrates = new string[] { "32", "48", "64", "80", "96", "112", "128", "160" };
        private string[] audioChannels = new string[] { "Original", "Mono", "Stereo" };
        private string[] audioSampleRates = new string[] { "Original", "24000", "44100", "48000" };
        private string mpeg4Level = "Unrestricted";
        private string[] mpeg4VideoBitrates = new string[] { "128", "256", "384", "512", "576", "640", "768", "1024", "1536", "2432" };
        /// <summary>
        /// getVWVideoWidth and getVWVideoHeight always return the first entry, Auto, from the
        /// MPEG-4 width and height lists, for either codec.
        /// </summary>
        private string[] mpeg4Widths = new string[] { "Auto", "Original", "160", "320", "480", "640", "720" };
        private string[] mpeg4Heights = new string[] { "Auto", "Original", "120", "176", "208", "240", "272", "320", "360", "480" };
        private string[] mpeg4FrameRates = new string[] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        /// <summary>
        /// getVWVideoMaxRes reads this array by position: index 0 is 320x240 and index 1 is
        /// 640x480. Reordering the array changes its results.
        /// </summary>
        private string[] mpeg4MaxResolutions = new string[] { "320x240", "640x480" };
        private string h264Codec = "H.264";
        private string[] h264Profiles = new string[] { "Baseline Profile" };
        private string h264Level = "Level 1.3";
        /// <summary>
        /// This list tops out at 768, the highest value getVWVideoBitrate returns for H.264.
        /// </summary>
        private string[] h264VideoBitrates = new string[] { "192", "256", "384", "512", "640", "768" };
        private string[] h264Widths = new string[] { "Auto", "Original", "160", "320", "368", "416" };
        private string[] h264Heights = new string[] { "Auto", "Original", "120", "176", "208", "240" };
        private string[] h264FrameRates = new string[] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        private string[] h264MaxResolutions = new string[] { "320x240" };

        public NokiaHighProfile()
            : base()
        {
            // Builds the MPEG-4 catalog from the MPEG-4 profile list plus the audio and
            // rate-control lists it shares with H.264.
            CodecCatalog mpeg4Catalog = new CodecCatalog(mpeg4Codec,
                        audioCodec,
                        mpeg4Profiles,
                        zalneTrateControls,
                        sourceOptions,
                        audioRateControls,
                        audioBitrates,
                        audioChannels,
                        audioSampleRates);
            // Attaches the single MPEG-4 level together with its bitrate, size, frame-rate and
            // max-resolution lists.
            mpeg4Catalog.AddLevel(mpeg4Level,
                mpeg4VideoBitrates,
                mpeg4Widths,
                mpeg4Heights,
                mpeg4FrameRates,
                mpeg4MaxResolutions);

            // MPEG-4 is added before H.264, so it comes first in ProfileArray.
            ProfileArray.Add(mpeg4Catalog);

            CodecCatalog h264Catalog = new CodecCatalog(h264Codec,
                        audioCodec,
                        h264Profiles,
                        zalneTrateControls,
                        sourceOptions,
                        audioRateControls,
                        audioBitrates,
                        audioChannels,
                        audioSampleRates);
            // H.264 gets its own level, Level 1.3, with smaller bitrate and size lists.
            h264Catalog.AddLevel(h264Level,
                h264VideoBitrates,
                h264Widths,
                h264Heights,
                h264FrameRates,
                h264MaxResolutions);

            ProfileArray.Add(h264Catalog);
        }

        /// <summary>
        /// Maps the requested format to this profile's codec name. Any codec that matches neither
        /// constant gets H.264.
        /// </summary>
        public override string getVWVideoCodec(string codec, double firmware)
        {
            if (codec == FORMAT_MPEG4)
            {
                return mpeg4Codec;
            }
            else if (codec == FORMAT_H264)
            {
                return h264Codec;
            }

            // Unmatched codecs get the same result as the H.264 branch.
            return h264Codec;
        }


        /// <summary>
        /// Both codecs use the same AAC-LC audio, so the codec argument never changes the result.
        /// </summary>
        public override string getVWAudioCodec(string codec)
        {
            return audioCodec;
        }

        /// <summary>
        /// Returns the first and only profile entry for the codec. Resolution plays no part in the
        /// choice.
        /// </summary>
        public override string getVWVideoProfile(string codec, string resolution)
        {
            if (codec == FORMAT_MPEG4)
            {
                return mpeg4Profiles[0];
            }
            else if (codec == FORMAT_H264)
            {
                return h264Profiles[0];
            }
            return h264Profiles[0];
        }

        /// <summary>
        /// CABAC is reported off for every codec in this profile.
        /// </summary>
        public override Boolean getVWVideoCABAC(string codec)
        {
            return false;
        }

        /// <summary>
        /// Follows the same pattern as getVWVideoCodec: MPEG-4 gets Unrestricted, and every other
        /// codec gets Level 1.3.
        /// </summary>
        public override string getVWVideoLevel(string codec, string resolution)
        {
            if (codec == FORMAT_MPEG4)
            {
                return mpeg4Level;
            }
            else if (codec == FORMAT_H264)
            {
                return h264Level;
            }
            return h264Level;
        }

        public override string getVWVideoWidth(string codec, string resolution, double firmware)
        {
            return mpeg4Widths[0];
        }

        public override string getVWVideoHeight(string codec, string resolution, double firmware)
        {
            return mpeg4Heights[0];
        }

        /// <summary>
        /// Picks the resolution ceiling. Only MPEG-4 with RESOLUTION_VGA yields 640x480. For
        /// example, FORMAT_H264 with RESOLUTION_VGA enters the H.264 branch and returns index 0,
        /// which is 320x240.
        /// </summary>
        public override string getVWVideoMaxRes(string codec, string resolution)
        {
            // The literal qvga test runs before any codec test, so qvga gives 320x240 for both
            // codecs.
            if (resolution == "qvga")
            {
                return mpeg4MaxResolutions[0];
            }
            else if (codec == FORMAT_MPEG4)
            {
                if (resolution == RESOLUTION_VGA)
                {
                    return mpeg4MaxResolutions[1];
                }
            }
            else if (codec == FORMAT_H264)
            {
                if (resolution == RESOLUTION_VGA)
                {
                    return mpeg4MaxResolutions[0];
                }
            }
            // Reached when the codec matches but the resolution is not VGA, or when the codec
            // matches neither constant.
            return mpeg4MaxResolutions[0];
        }

        /// <summary>
        /// No VGA UUID is requested at any resolution.
        /// </summary>
        public override Boolean getVWVideoVgaUUID(string resolution)
        {
            return false;
        }

        /// <summary>
        /// Returns extra encoder arguments when flags is "on": a short set for MPEG-4 and a longer
        /// set for H.264. The value "off", any other flags value, or an unmatched codec gives an
        /// empty string.
        /// </summary>
        public override string getVWVideoCli(string flags, string codec, string resolution)
        {
            if (flags == "off")
            {
                return "";
            }
            else if (flags == "on")
            {
                if (codec == FORMAT_MPEG4)
                {
                    return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
                }
                else if (codec == FORMAT_H264)
                {
                    // Each continuation literal starts with a space, so the joined arguments stay
                    // separated.
                    return "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8" +
                    " -flags2 +mixed_refs -me_method umh -subq 6 -trellis 1 -refs 3 -me_range 16 -keyint_min 25" +
                    " -sc_threshold 40 -i_qfactor 0.71 -qmin 10 -qmax 51 -qdiff 4";
                }
            }

            return "";
        }

        /// <summary>
        /// Chooses a video bitrate by quality, then codec, then (for MPEG-4 only) resolution.
        /// MPEG-4 scales with both quality and size: medium at qvga gives 768 and medium at VGA
        /// gives 1024. H.264 looks only at quality and gives 768 for both high and best.
        /// </summary>
        public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
        {
            if (quality == "basic")
            {
                if (codec == FORMAT_MPEG4)
                {
                    // MPEG-4 must have qvga or VGA resolution to match here. Any other resolution
                    // leaves the branch and takes the 768 default at the end.
                    if (resolution == "qvga")
                    {
                        return "512";
                    }
                    else if (resolution == RESOLUTION_VGA)
                    {
                        return "768";
                    }
                }
                else if (codec == FORMAT_H264)
                {
                    return "384";
                }
            }
            else if (quality == "medium")
            {
                if (codec == FORMAT_MPEG4)
                {
                    if (resolution == "qvga")
                    {
                        return "768";
                    }
                    else if (resolution == RESOLUTION_VGA)
                    {
                        return "1024";
                    }
                }
                else if (codec == FORMAT_H264)
                {
                    return "512";
                }
            }
            else if (quality == VIDEO_QUALITY_HIGH)
            {
                if (codec == FORMAT_MPEG4)
                {
                    if (resolution == "qvga")
                    {
                        return "1024";
                    }
                    else if (resolution == RESOLUTION_VGA)
                    {
                        return "1536";
                    }
                }
                else if (codec == FORMAT_H264)
                {
                    return "768";
                }
            }
            else if (quality == "best")
            {
                if (codec == FORMAT_MPEG4)
                {
                    if (resolution == "qvga")
                    {
                        return "1536";
                    }
                    else if (resolution == RESOLUTION_VGA)
                    {
                        return "2048";
                    }
                }
                else if (codec == FORMAT_H264)
                {
                    return "768";
                }
            }
            // Default for an unknown quality, an unknown codec, or MPEG-4 at an unmatched
            // resolution. For example, basic MPEG-4 at an unrecognized resolution returns 768
            // rather than 512.
            return "768";
        }

        /// <summary>
        /// Picks the audio bitrate from quality alone: basic 64, medium 96, high 128, best 160.
        /// Each of these values appears in audioBitrates.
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
            else if (quality == VIDEO_QUALITY_HIGH)
            {
                return "128";
            }
            else if (quality == "best")
            {
                return "160";
            }
            // An unknown quality falls back to the high value, 128.
            return "128";
        }



    }

    /// <summary>
    /// Lower-tier profile: both codecs are capped at 320x240, MPEG-4 bitrates run from 192 to 512,
    /// and H.264 bitrates run from 128 to 384.
    /// </summary>
    class NokiaBasicProfile : DeviceProfile
    {

        private string mpeg4Codec = "MPEG-4";
        private string audioCodec = "AAC-LC";
        private string[] mpeg4Profiles = new string[] { "Simple Profile" };
        private string[] zalneTrateControls = new string[] { "ABR", "Automated 2-Pass" };
        private string[] sourceOptions = new string[] { "Original" };
        private string[] audioRateControls = new string[] { "ABR" };
        private string[] audioBitrates = new string[] { "32", "48", "64", "80", "96", "112", "128", "160" };
        private string[] audioChannels = new string[] { "Original", "Mono", "Stereo" };
        private string[] audioSampleRates = new string[] { "Original", "24000", "44100", "48000" };

        private string mpeg4Level = "Unrestricted";
        /// <summary>
        /// Unlike the high profile, MPEG-4 here uses the same 416-wide, 240-high size lists as
        /// H.264.
        /// </summary>
        private string[] mpeg4VideoBitrates = new string[] { "192", "256", "384", "512" };
        private string[] mpeg4Widths = new string[] { "Auto", "Original", "160", "320", "368", "416" };
        private string[] mpeg4Heights = new string[] { "Auto", "Original", "120", "176", "208", "240" };
        private string[] mpeg4FrameRates = new string[] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        /// <summary>
        /// This array has a single entry, so getVWVideoMaxRes reads index 0 with no resolution
        /// check.
        /// </summary>
        private string[] mpeg4MaxResolutions = new string[] { "320x240" };

        private string h264Codec = "H.264";
        private string[] h264Profiles = new string[] { "Baseline Profile" };
        private string h264Level = "Level 1.3";
        private string[] h264VideoBitrates = new string[] { "128", "192", "256", "384" };
        private string[] h264Widths = new string[] { "Auto", "Original", "160", "320", "368", "416" };
        private string[] h264Heights = new string[] { "Auto", "Original", "120", "176", "208", "240" };
        private string[] h264FrameRates = new string[] { "Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000" };
        private string[] h264MaxResolutions = new string[] { "320x240" };

        public NokiaBasicProfile()
            : base()
        {
            CodecCatalog mpeg4Catalog = new CodecCatalog(mpeg4Codec,
                        audioCodec,
                        mpeg4Profiles,
                        zalneTrateControls,
                        sourceOptions,
                        audioRateControls,
                        audioBitrates,
                        audioChannels,
                        audioSampleRates);
            mpeg4Catalog.AddLevel(mpeg4Level,
                mpeg4VideoBitrates,
                mpeg4Widths,
                mpeg4Heights,
                mpeg4FrameRates,
                mpeg4MaxResolutions);

            ProfileArray.Add(mpeg4Catalog);

            CodecCatalog h264Catalog = new CodecCatalog(h264Codec,
                        audioCodec,
                        h264Profiles,
                        zalneTrateControls,
                        sourceOptions,
                        audioRateControls,
                        audioBitrates,
                        audioChannels,
                        audioSampleRates);
            h264Catalog.AddLevel(h264Level,
                h264VideoBitrates,
                h264Widths,
                h264Heights,
                h264FrameRates,
                h264MaxResolutions);

            ProfileArray.Add(h264Catalog);
        }

        /// <summary>
        /// Same mapping as the high profile: only FORMAT_MPEG4 selects MPEG-4, and every other
        /// value selects H.264.
        /// </summary>
        public override string getVWVideoCodec(string codec, double firmware)
        {

            if (codec == FORMAT_MPEG4)
            {
                return mpeg4Codec;
            }
            else if (codec == FORMAT_H264)
            {
                return h264Codec;
            }

            return h264Codec;
        }


        public override string getVWAudioCodec(string codec)
        {
            return audioCodec;
        }

        public override string getVWVideoProfile(string codec, string resolution)
        {

            if (codec == FORMAT_MPEG4)
            {
                return mpeg4Profiles[0];
            }
            else if (codec == FORMAT_H264)
            {
                return h264Profiles[0];
            }
            return h264Profiles[0];
        }

        public override Boolean getVWVideoCABAC(string codec)
        {
            return false;
        }

        public override string getVWVideoLevel(string codec, string resolution)
        {

            if (codec == FORMAT_MPEG4)
            {
                return mpeg4Level;
            }
            else if (codec == FORMAT_H264)
            {
                return h264Level;
            }
            return h264Level;
        }

        public override string getVWVideoWidth(string codec, string resolution, double firmware)
        {
            return mpeg4Widths[0];
        }

        public override string getVWVideoHeight(string codec, string resolution, double firmware)
        {
            return mpeg4Heights[0];
        }

        /// <summary>
        /// Every codec and resolution gets 320x240, since this profile has no VGA ceiling.
        /// </summary>
        public override string getVWVideoMaxRes(string codec, string resolution)
        {
            return mpeg4MaxResolutions[0];
        }

        public override Boolean getVWVideoVgaUUID(string resolution)
        {
            return false;
        }

        public override string getVWVideoCli(string flags, string codec, string resolution)
        {
            if (flags == "off")
            {
                return "";
            }
            else if (flags == "on")
            {

                if (codec == FORMAT_MPEG4)
                {
                    return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
                }
                else if (codec == FORMAT_H264)
                {
                    return "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8" +
                    " -flags2 +mixed_refs -me_method umh -subq 6 -trellis 1 -refs 3 -me_range 16 -keyint_min 25" +
                    " -sc_threshold 40 -i_qfactor 0.71 -qmin 10 -qmax 51 -qdiff 4";
                }
            }

            return "";
        }

        /// <summary>
        /// Chooses the bitrate from quality and codec only. Each quality picks the same index in
        /// both codecs' four-entry bitrate lists; high, for example, is index 2, giving 384 for
        /// MPEG-4 and 256 for H.264.
        /// </summary>
        public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
        {
            if (quality == "basic")
            {
                if (codec == FORMAT_MPEG4)
                {
                    return "192";
                }
                else if (codec == FORMAT_H264)
                {
                    return "128";
                }
            }
            else if (quality == "medium")
            {
                if (codec == FORMAT_MPEG4)
                {
                    return "256";
                }
                else if (codec == FORMAT_H264)
                {
                    return "192";
                }
            }
            else if (quality == VIDEO_QUALITY_HIGH)
            {
                if (codec == FORMAT_MPEG4)
                {
                    return "384";
                }
                else if (codec == FORMAT_H264)
                {
                    return "256";
                }
            }
            else if (quality == "best")
            {
                if (codec == FORMAT_MPEG4)
                {
                    return "512";
                }
                else if (codec == FORMAT_H264)
                {
                    return "384";
                }
            }
            // An unknown quality or codec falls back to 384, the highest H.264 bitrate.
            return "384";
        }

        /// <summary>
        /// Uses the same quality-to-audio-bitrate mapping as the high profile.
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
            else if (quality == VIDEO_QUALITY_HIGH)
            {
                return "128";
            }
            else if (quality == "best")
            {
                return "160";
            }
            return "128";
        }
    }
}
