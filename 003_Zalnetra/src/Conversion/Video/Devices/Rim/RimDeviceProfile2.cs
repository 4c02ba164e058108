/*
 * Describes the encoding choices for one device family. The constructor registers three codec
 * catalogs in the inherited ProfileArray, and the overrides map a requested codec, resolution and
 * quality to concrete encoder settings. The catalogs are MPEG-4 with AAC, Xvid with MP3, and H.264
 * with AAC; the H.264 catalog carries two levels, one with smaller size lists and one with larger.
 * Every getter falls back to a fixed value when its inputs match no branch. The firmware arguments
 * are accepted but never read, so results depend only on codec, resolution, quality or flags.
 */
using System.Xml.Serialization;

namespace Zalnetra.Conversion.Video.Devices.Rim
{
	class RimDeviceProfile2 : DeviceProfile
	{
        /// <summary>
        /// Codec names shared by the catalog constructors and the codec getters, so a getter
        /// returns exactly the name a catalog was built with.
        /// </summary>
        private string VW_VIDEO_CODEC_MP4 = "MPEG-4";
        private string VW_AUDIO_CODEC_AAC = "AAC-LC";

		/// <summary>
		/// The mode, aspect and audio-mode arrays are passed to all three catalogs; only the
		/// profile array differs per codec.
		/// </summary>
		private string[] VVMP_VIDEO_PROFILES_MP4 = {"Simple Profile"};
		private string[] VVMP_VIDEO_MODES = {"ABR","Automated 2-Pass"};
		private string[] VVMP_VIDEO_ASPECTS = {"Original"};
		private string[] VVMP_AUDIO_MODES = {"ABR"};

        /// <summary>
        /// These bitrate, channel and frequency lists go to every catalog constructor, including
        /// the Xvid and H.264 ones.
        /// </summary>
        private string[] VW_VIDEO_BITRATES_MP4 = new string[] { "32", "48", "64", "80", "96", "112", "128", "160" };
        private string[] VVMP_AUDIO_CHANNELS = {"Original", "Mono", "Stereo"};
        private string[] VVMP_AUDIO_FREQUENCIES = { "Original", "24000", "44100", "48000" };
		private string VVMP_VIDEO_LEVELS_MP4 = "Unrestricted";

        private string[] VW_AUDIO_BITRATES_AAC = new string[] { "128", "256", "384", "512", "576", "640", "768", "1024", "1536" };
		/// <summary>
		/// Width, height, rate and frame-size lists for the MPEG-4 level, which the Xvid catalog
		/// reuses unchanged.
		/// </summary>
		private string[] VVMP_VIDEO_WIDTHS_QVGA = {"Auto", "Original", "160", "320", "480"};
		private string[] VVMP_VIDEO_HEIGHTS_QVGA = {"Auto", "Original", "120", "176", "208", "240", "272", "320", "360"};
		private string[] VVMP_VIDEO_RATES = {"Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000"};
		private string[] VVMP_VIDEO_FRAMESIZE_PIXEL_QVGA = {"320x240", "480x320"};

        /// <summary>
        /// Xvid is registered as a catalog, but getVWVideoCodec never returns this name, because
        /// any codec other than MPEG-4 maps to H.264.
        /// </summary>
        private string VW_VIDEO_CODEC_XVID = "Xvid";
        private string VW_AUDIO_CODEC_MP3 = "MP3";
		private string[] VVMP_VIDEO_PROFILES_XVID = {"Advanced Simple Profile"};

        /// <summary>
        /// Lists for the first H.264 level, whose frame size is 320x240 only and whose bitrates top
        /// out at 768.
        /// </summary>
        private string VW_VIDEO_CODEC_H264 = "H.264";
        private string[] VVMP_VIDEO_PROFILES_H264 = {"Baseline Profile"};
		private string VVMP_VIDEO_LEVELS_H264 = "Level 1.3";
		private string[] VVMP_VIDEO_BITRATES_H264 = {"192", "256", "384", "512", "640", "768"};
        private string[] VVMP_VIDEO_WIDTHS_VGA = { "Auto", "Original", "160", "320", "368", "416" };
        private string[] VVMP_VIDEO_HEIGHTS_VGA = { "Auto", "Original", "120", "176", "208", "240" };
        private string[] VVMP_VIDEO_RATES_VGA = {"Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000"};
        private string[] VVMP_VIDEO_FRAMESIZE_PIXEL_VGA = {"320x240"};

        /// <summary>
        /// Lists for the second H.264 level, which reaches 1536 and adds a 480x320 frame size.
        /// </summary>
        private string VVMP_VIDEO_LEVELS_H264_VGA = "Level 2.1";
        private string[] VVMP_VIDEO_BITRATES_H264_VGA = { "512", "768", "1024", "1536" };
        private string[] VVMP_VIDEO_WIDTHS = { "Auto", "Original", "160", "320", "480" };
        private string[] VVMP_VIDEO_HEIGHTS = { "Auto", "Original", "120", "180", "240", "272", "320", "360" };
        private string[] VVMP_VIDEO_FRAMESIZE_PIXEL = { "320x240", "480x320" };

		/// <summary>
		/// Catalogs are added in the order MPEG-4, Xvid, H.264, and that is their position in
		/// ProfileArray; form2 differs from form only in its codec names and profile list.
		/// </summary>
		public RimDeviceProfile2()
		{
            CodecCatalog form = new CodecCatalog(VW_VIDEO_CODEC_MP4, VW_AUDIO_CODEC_AAC,
                        VVMP_VIDEO_PROFILES_MP4, VVMP_VIDEO_MODES, VVMP_VIDEO_ASPECTS, VVMP_AUDIO_MODES,
                        VW_VIDEO_BITRATES_MP4, VVMP_AUDIO_CHANNELS, VVMP_AUDIO_FREQUENCIES );
            form.AddLevel(VVMP_VIDEO_LEVELS_MP4, VW_AUDIO_BITRATES_AAC, VVMP_VIDEO_WIDTHS_QVGA, VVMP_VIDEO_HEIGHTS_QVGA,
                        VVMP_VIDEO_RATES, VVMP_VIDEO_FRAMESIZE_PIXEL_QVGA);
			ProfileArray.Add(form);

            CodecCatalog form2 = new CodecCatalog(VW_VIDEO_CODEC_XVID, VW_AUDIO_CODEC_MP3,
                        VVMP_VIDEO_PROFILES_XVID, VVMP_VIDEO_MODES, VVMP_VIDEO_ASPECTS, VVMP_AUDIO_MODES,
                        VW_VIDEO_BITRATES_MP4, VVMP_AUDIO_CHANNELS, VVMP_AUDIO_FREQUENCIES);
            form2.AddLevel(VVMP_VIDEO_LEVELS_MP4, VW_AUDIO_BITRATES_AAC, VVMP_VIDEO_WIDTHS_QVGA, VVMP_VIDEO_HEIGHTS_QVGA,
                        VVMP_VIDEO_RATES, VVMP_VIDEO_FRAMESIZE_PIXEL_QVGA);
			ProfileArray.Add(form2);


            CodecCatalog form3 = new CodecCatalog(VW_VIDEO_CODEC_H264, VW_AUDIO_CODEC_AAC,
                        VVMP_VIDEO_PROFILES_H264, VVMP_VIDEO_MODES, VVMP_VIDEO_ASPECTS, VVMP_AUDIO_MODES,
                        VW_VIDEO_BITRATES_MP4, VVMP_AUDIO_CHANNELS, VVMP_AUDIO_FREQUENCIES);
            // The first H.264 level uses the 320x240 lists and the second the larger ones; these
            // level names are the ones getVWVideoLevel returns for QVGA and VGA.
            form3.AddLevel(VVMP_VIDEO_LEVELS_H264, VVMP_VIDEO_BITRATES_H264, VVMP_VIDEO_WIDTHS_VGA, VVMP_VIDEO_HEIGHTS_VGA,
                        VVMP_VIDEO_RATES_VGA, VVMP_VIDEO_FRAMESIZE_PIXEL_VGA);   
            form3.AddLevel(VVMP_VIDEO_LEVELS_H264_VGA, VVMP_VIDEO_BITRATES_H264_VGA, VVMP_VIDEO_WIDTHS, VVMP_VIDEO_HEIGHTS,
                        VVMP_VIDEO_RATES_VGA, VVMP_VIDEO_FRAMESIZE_PIXEL);
			ProfileArray.Add(form3);
		}

        /// <summary>
        /// Firmware is unused; MPEG-4 gets its own name, and every other codec, including unknown
        /// ones, gets H.264.
        /// </summary>
        public override string getVWVideoCodec(string codec, double firmware)
		{
			if (codec == DeviceProfile.FORMAT_MPEG4)
				return VW_VIDEO_CODEC_MP4;
            else if (codec == DeviceProfile.FORMAT_H264)
                return VW_VIDEO_CODEC_H264;
			return VW_VIDEO_CODEC_H264;
		}
        /// <summary>
        /// Returns AAC whatever codec is passed.
        /// </summary>
        public override string getVWAudioCodec(string codec)
        {
            return VW_AUDIO_CODEC_AAC;
        }
        /// <summary>
        /// Resolution is ignored; each codec has one profile, the first element of its array, and
        /// unknown codecs get the H.264 baseline one.
        /// </summary>
        public override string getVWVideoProfile(string codec, string resolution)
		{
            if (codec == DeviceProfile.FORMAT_MPEG4)
				return VVMP_VIDEO_PROFILES_MP4[0];
            else if (codec == DeviceProfile.FORMAT_H264)
                return VVMP_VIDEO_PROFILES_H264[0];
            return VVMP_VIDEO_PROFILES_H264[0];
		}
        /// <summary>
        /// CABAC is disabled for every codec.
        /// </summary>
        public override bool getVWVideoCABAC(string codec)
        {
            return false;
        }
        /// <summary>
        /// For H.264 the level follows resolution: QVGA gives Level 1.3, while VGA or any unknown
        /// resolution gives Level 2.1; MPEG-4 gets Unrestricted whatever the resolution.
        /// </summary>
        public override string getVWVideoLevel(string codec, string resolution)
		{
            if (codec == DeviceProfile.FORMAT_MPEG4)
                return VVMP_VIDEO_LEVELS_MP4;
            else if (codec == DeviceProfile.FORMAT_H264 && resolution == DeviceProfile.RESOLUTION_QVGA)
				return VVMP_VIDEO_LEVELS_H264;
            else if (codec == DeviceProfile.FORMAT_H264 && resolution == DeviceProfile.RESOLUTION_VGA)
                return VVMP_VIDEO_LEVELS_H264_VGA;
            return VVMP_VIDEO_LEVELS_H264_VGA;
		}
        /// <summary>
        /// Both width and height are Auto for every codec, resolution and firmware.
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
        /// Codec is ignored; QVGA is capped at 320x240, and VGA or anything else at 480x320,
        /// matching the catalogs' frame-size entries.
        /// </summary>
        public override string getVWVideoMaxRes(string codec, string resolution)
        {
            if (resolution == DeviceProfile.RESOLUTION_QVGA)
                return "320x240";
            else if (resolution == DeviceProfile.RESOLUTION_VGA)
                return "480x320";

            return "480x320";
        }
        public override bool getVWVideoVgaUUID(string resolution)
        {
            return false;
        }

        /// <summary>
        /// Off or unknown flags give an empty string, as does On with any codec besides MPEG-4 and
        /// H.264; the two non-empty results are extra FFmpeg encoder options, the H.264 one adding
        /// motion-estimation, reference-frame and quantiser settings.
        /// </summary>
        public override string getVWVideoCli(string flags, string codec, string resolution)
		{
            if (flags == DeviceProfile.VIDEO_FLAGS_OFF)
                return "";
            else if (flags == DeviceProfile.VIDEO_FLAGS_ON && codec == DeviceProfile.FORMAT_MPEG4)
				return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";
            else if (flags == DeviceProfile.VIDEO_FLAGS_ON && codec == DeviceProfile.FORMAT_H264)
                return "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -flags2 +mixed_refs -me_method umh -subq 6 -trellis 1 -refs 3 -me_range 16 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -qmin 10 -qmax 51 -qdiff 4";
            return "";
		}
        /// <summary>
        /// Looks up one of sixteen quality, codec and resolution combinations; for example Medium,
        /// H.264 and VGA reach the fourteenth test and return 1024. H.264 at QVGA stays at 768 from
        /// Medium upward, and any combination not listed, such as Xvid or an unknown quality,
        /// returns 768.
        /// </summary>
        public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
		{
            if (quality == DeviceProfile.VIDEO_QUALITY_BASIC && codec == DeviceProfile.FORMAT_MPEG4 && resolution == DeviceProfile.RESOLUTION_QVGA)
                return "512";
            else if (quality == DeviceProfile.VIDEO_QUALITY_MEDIUM && codec == DeviceProfile.FORMAT_MPEG4 && resolution == DeviceProfile.RESOLUTION_QVGA)
                return "768";
            else if (quality == DeviceProfile.VIDEO_QUALITY_HIGH && codec == DeviceProfile.FORMAT_MPEG4 && resolution == DeviceProfile.RESOLUTION_QVGA)
                return "1024";
            else if (quality == DeviceProfile.VIDEO_QUALITY_BEST && codec == DeviceProfile.FORMAT_MPEG4 && resolution == DeviceProfile.RESOLUTION_QVGA)
                return "1536";
            else if (quality == DeviceProfile.VIDEO_QUALITY_BASIC && codec == DeviceProfile.FORMAT_MPEG4 && resolution == DeviceProfile.RESOLUTION_VGA)
                return "768";
            else if (quality == DeviceProfile.VIDEO_QUALITY_MEDIUM && codec == DeviceProfile.FORMAT_MPEG4 && resolution == DeviceProfile.RESOLUTION_VGA)
                return "1024";
            else if (quality == DeviceProfile.VIDEO_QUALITY_HIGH && codec == DeviceProfile.FORMAT_MPEG4 && resolution == DeviceProfile.RESOLUTION_VGA)
                return "1536";
            else if (quality == DeviceProfile.VIDEO_QUALITY_BEST && codec == DeviceProfile.FORMAT_MPEG4 && resolution == DeviceProfile.RESOLUTION_VGA)
                return "2048";

            else if (quality == DeviceProfile.VIDEO_QUALITY_BASIC && codec == DeviceProfile.FORMAT_H264 && resolution == DeviceProfile.RESOLUTION_QVGA)
                return "512";
            else if (quality == DeviceProfile.VIDEO_QUALITY_MEDIUM && codec == DeviceProfile.FORMAT_H264 && resolution == DeviceProfile.RESOLUTION_QVGA)
                return "768";
            else if (quality == DeviceProfile.VIDEO_QUALITY_HIGH && codec == DeviceProfile.FORMAT_H264 && resolution == DeviceProfile.RESOLUTION_QVGA)
                return "768";
            else if (quality == DeviceProfile.VIDEO_QUALITY_BEST && codec == DeviceProfile.FORMAT_H264 && resolution == DeviceProfile.RESOLUTION_QVGA)
                return "768";
            else if (quality == DeviceProfile.VIDEO_QUALITY_BASIC && codec == DeviceProfile.FORMAT_H264 && resolution == DeviceProfile.RESOLUTION_VGA)
                return "768";
            else if (quality == DeviceProfile.VIDEO_QUALITY_MEDIUM && codec == DeviceProfile.FORMAT_H264 && resolution == DeviceProfile.RESOLUTION_VGA)
                return "1024";
            else if (quality == DeviceProfile.VIDEO_QUALITY_HIGH && codec == DeviceProfile.FORMAT_H264 && resolution == DeviceProfile.RESOLUTION_VGA)
                return "1536";
            else if (quality == DeviceProfile.VIDEO_QUALITY_BEST && codec == DeviceProfile.FORMAT_H264 && resolution == DeviceProfile.RESOLUTION_VGA)
                return "2048";

            return "768";
		}
		/// <summary>
		/// Firmware is ignored, and the video quality constants serve as audio levels: Basic 64,
		/// Medium 96, High 128, Best 160, and anything else 128.
		/// </summary>
		public override string getVWAudioBitrate(string quality, double firmware)
		{
            if (quality == DeviceProfile.VIDEO_QUALITY_BASIC)
				return "64";
            else if (quality == DeviceProfile.VIDEO_QUALITY_MEDIUM)
				return "96";
            else if (quality == DeviceProfile.VIDEO_QUALITY_HIGH)
				return "128";
            else if (quality == DeviceProfile.VIDEO_QUALITY_BEST)
				return "160";
            return "128";
		}
	}
}
