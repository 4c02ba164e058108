/*
 * Describes the encoding choices this device offers and picks concrete settings from them. The
 * constructor packs the field arrays into two CodecCatalog entries and adds them to the inherited
 * ProfileArray: an MPEG-4 entry with one level and an H.264 entry with two levels. The override
 * methods then turn a codec, resolution and quality key into single entries of those same arrays,
 * so the offered lists and the chosen defaults come from one data set. Reordering or shortening an
 * array changes what the fixed indexes further down return.
 */
using Zalnetra.Conversion;

namespace Zalnetra.Conversion.Video.Devices.Apple
{
	internal class AppleTvDevice : DeviceProfile
	{
		private string MpegVideo = "MPEG-4";
		private string AacAudio = "AAC-LC";
		private string[] MpegProfiles = {"Simple Profile"};
		/// <summary>
		/// The pass, channel, bitrate-mode, audio-bitrate, stereo and sample-rate arrays named
		/// Mpeg2 are shared by both catalogs built in the constructor.
		/// </summary>
		private string[] Mpeg2Passes = {"ABR"};
		private string[] Mpeg2Channels = {"Original"};
		private string[] Mpeg2Bitrate = {"ABR"};
		/// <summary>
		/// getVWAudioBitrate reads entries 2, 4, 6 and 7 of this list, which are 64, 96, 128 and
		/// 160.
		/// </summary>
		private string[] Mpeg2Audio = {"32", "48", "64", "80", "96", "112", "128", "160"};
		private string[] Mpeg2Stereo = {"Original", "Mono", "Stereo"};
		private string[] Mpeg2Sample = {"Original", "24000", "44100", "48000"};
		private string Mpeg4Level = "Unrestricted";
		/// <summary>
		/// getVWVideoBitrate hands out indexes 0 to 3 (768 to 2048) for MPEG-4. Index 2, 1536, is
		/// also its fallback.
		/// </summary>
		private string[] Mpeg4Video = {"768", "1024", "1536", "2048", "2560", "2816"};
		/// <summary>
		/// The width and height overrides return element 0, Auto, for every input, so the later
		/// entries only reach the catalog.
		/// </summary>
		private string[] Mpeg4Width = {"Auto", "Original", "160", "320", "480", "640", "720"};
		private string[] Mpeg4Height = {"Auto", "Original", "120", "180", "240", "272", "360", "306", "320", "432", "480"};
		private string[] MpegFrames = {"Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000"};
		private string[] Mpeg4MaxRes = {"640x480"};
		private string AvcVideo = "H.264";
		/// <summary>
		/// Both profiles are listed in the catalog, but getVWVideoProfile returns only element 0,
		/// Baseline.
		/// </summary>
		private string[] AvcProfiles = {"Baseline Profile", "Main Profile"};
		private string AvcBasic = "Level 3";
		private string[] AvcBasicZalneTrate = {"768", "1024", "1536", "2048", "3072", "4096", "4864"};
		private string[] AvcBasicWidth = {"Auto", "Original", "160", "320", "480", "640", "720"};
		private string[] AvcBasicHeight = {"Auto", "Original", "120", "180", "240", "272", "360", "306", "320", "480"};
		private string[] AvcFrames = {"Auto", "Original", "14.985", "23.976", "25.000", "29.97", "30.000"};
		private string[] AvcBasicMaxRes = {"640x480"};
		/// <summary>
		/// Level 3.1 is the only level here whose sizes reach 1280 by 720, and it has a 1280x720
		/// cap. Level 3 stops at 640x480.
		/// </summary>
		private string AvcAdvanced = "Level 3.1";
		private string[] AvcAdvZalneTrate = {"768", "1024", "1536", "2048", "3072", "4096", "4864"};
		private string[] AvcAdvWidth =  {"Auto", "Original", "160", "320", "480", "640", "720", "1280"};
		private string[] AvcAdvHeight = {"Auto", "Original", "120", "180", "240", "272", "360", "306", "320", "480", "720"};
		private string[] AvcAdvMaxRes =  {"1280x720"};
				
		/// <summary>
		/// The MPEG-4 catalog is added first and the H.264 catalog second. Each AddLevel call
		/// attaches one level's bitrate, width, height, frame-rate and max-resolution lists to the
		/// catalog it is called on.
		/// </summary>
		public AppleTvDevice() 
		{
			CodecCatalog MpegProfile = new CodecCatalog(MpegVideo, AacAudio, MpegProfiles, Mpeg2Passes, Mpeg2Channels, Mpeg2Bitrate, Mpeg2Audio, Mpeg2Stereo, Mpeg2Sample);
			MpegProfile.AddLevel(Mpeg4Level, Mpeg4Video, Mpeg4Width, Mpeg4Height, MpegFrames, Mpeg4MaxRes);
			ProfileArray.Add(MpegProfile);
					
			CodecCatalog AvcProfile = new CodecCatalog(AvcVideo, AacAudio, AvcProfiles, Mpeg2Passes,  Mpeg2Channels, Mpeg2Bitrate, Mpeg2Audio, Mpeg2Stereo, Mpeg2Sample);
			AvcProfile.AddLevel(AvcBasic, AvcBasicZalneTrate, AvcBasicWidth, AvcBasicHeight, AvcFrames, AvcBasicMaxRes);
			AvcProfile.AddLevel(AvcAdvanced, AvcAdvZalneTrate, AvcAdvWidth, AvcAdvHeight, AvcFrames, AvcAdvMaxRes);
			ProfileArray.Add(AvcProfile);
		}

		#region OverRide Methods
		/// <summary>
		/// Any codec value other than the MPEG-4 key falls back to H.264. The firmware argument is
		/// not read.
		/// </summary>
		public override string getVWVideoCodec(string codec, double firmware)
		{
			if(codec == FORMAT_MPEG4)
				return MpegVideo;

			else if(codec == FORMAT_H264)
				return AvcVideo;
			
			return AvcVideo;
		}

		/// <summary>
		/// AAC-LC is returned whatever codec is passed.
		/// </summary>
		public override string getVWAudioCodec(string codec)
		{
			return AacAudio;
		}

		/// <summary>
		/// The resolution is ignored, so H.264 gets Baseline for every resolution.
		/// </summary>
		public override string getVWVideoProfile(string codec, string resolution)
		{
			if(codec == FORMAT_MPEG4)
				return MpegProfiles[0];

			else if(codec == FORMAT_H264)
				return AvcProfiles[0];

			return AvcProfiles[0];
		}

		public override bool getVWVideoCABAC(string codec)
		{
			return false;
		}

		/// <summary>
		/// For H.264, VGA selects Level 3 and 720p selects Level 3.1. Any other resolution, or an
		/// unrecognised codec, gets Level 3.
		/// </summary>
		public override string getVWVideoLevel(string codec, string resolution)
		{
			if(codec == FORMAT_MPEG4)
				return Mpeg4Level;

			else if(codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
				return AvcBasic;

			else if(codec == FORMAT_H264 && resolution == RESOLUTION_720P)
				return AvcAdvanced;

			return AvcBasic;
		}

		public override string getVWVideoWidth(string codec, string resolution, double firmware)
		{
			return Mpeg4Width[0];
		}

		public override string getVWVideoHeight(string codec, string resolution, double firmware)
		{
			return Mpeg4Height[0];
		}

		/// <summary>
		/// MPEG-4 is capped at 640x480 for every resolution. Other codecs get 1280x720 at 720p and
		/// 640x480 otherwise.
		/// </summary>
		public override string getVWVideoMaxRes(string codec, string resolution)
		{
			if(codec == FORMAT_MPEG4)
				return Mpeg4MaxRes[0];

			else if(resolution == RESOLUTION_VGA)
				return AvcBasicMaxRes[0];

			else if(resolution == RESOLUTION_720P)
				return AvcAdvMaxRes[0];

			else
				return AvcBasicMaxRes[0];
		}

		public override bool getVWVideoVgaUUID(string resolution)
		{
			return false;
		}

		/// <summary>
		/// A flags value that is neither on nor off, or on with an unrecognised codec, gives the
		/// same empty string as off.
		/// </summary>
		public override string getVWVideoCli(string flags, string codec, string resolution)
		{
			if(flags == "off")
				return "";
			
			else if (flags == "on" && codec == FORMAT_MPEG4)
				return "-flags +aic+mv4 -trellis 1 -mbd 2 -cmp 2 -subcmp 2";

			else if(flags == "on" && codec == FORMAT_H264)
				return "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -flags2 +mixed_refs -me_method umh -subq 6 -trellis 1 -refs 3 -me_range 16 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -qmin 10 -qmax 51 -qdiff 4";
			
			return "";
		}
		
		/// <summary>
		/// The quality keys basic, medium, the high constant and best pick rising bitrates. For
		/// H.264 at 720p the choice skips ahead in AvcAdvZalneTrate. For example, medium at 720p
		/// returns index 3, 2048, while medium at VGA returns AvcBasicZalneTrate index 1, 1024.
		/// </summary>
		public override string getVWVideoBitrate(string quality, string codec, string resolution, double firmware)
		{
			if(quality == "basic" && codec == FORMAT_MPEG4)
				return Mpeg4Video[0];

			else if(quality == "medium" && codec == FORMAT_MPEG4)
				return Mpeg4Video[1];

			else if(quality == VIDEO_QUALITY_HIGH && codec == FORMAT_MPEG4)
				return Mpeg4Video[2];
			
			else if(quality == "best" && codec == FORMAT_MPEG4)
				return Mpeg4Video[3];

			else if(quality == "basic" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
				return AvcBasicZalneTrate[0];
			
			else if(quality == "medium" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
				return AvcBasicZalneTrate[1];
			
			else if(quality == VIDEO_QUALITY_HIGH && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
				return AvcBasicZalneTrate[2];

			else if(quality == "best" && codec == FORMAT_H264 && resolution == RESOLUTION_VGA)
				return AvcBasicZalneTrate[3];

			else if(quality == "basic" && codec == FORMAT_H264 && resolution == RESOLUTION_720P)
				return AvcAdvZalneTrate[1];

			else if(quality == "medium" && codec == FORMAT_H264 && resolution == RESOLUTION_720P)
				return AvcAdvZalneTrate[3];

			else if(quality == VIDEO_QUALITY_HIGH && codec == FORMAT_H264 && resolution == RESOLUTION_720P)
				return AvcAdvZalneTrate[4];

			else if(quality == "best" && codec == FORMAT_H264 && resolution == RESOLUTION_720P)
				return AvcAdvZalneTrate[5];

			// Every combination not matched above, such as an unknown quality, gets 1536.
			return Mpeg4Video[2];
		}
		
		public override string getVWAudioBitrate(string quality, double firmware)
		{
			if(quality == "basic")
				return Mpeg2Audio[2];
			
			else if(quality == "medium")
				return Mpeg2Audio[4];

			else if(quality == VIDEO_QUALITY_HIGH)
				return Mpeg2Audio[6];

			else if(quality == "best")
				return Mpeg2Audio[7];

			// An unrecognised quality gets 128, the same value as the high constant.
			return Mpeg2Audio[6];
		}
		#endregion
	}
}
