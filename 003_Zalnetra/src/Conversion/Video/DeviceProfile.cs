/*
 * Holds a list of codec catalogs that a derived device class fills, and answers lookups over it.
 * Most queries find the first catalog whose video codec equals the given name and forward to that
 * catalog, returning null when none matches. The codec lists are built by walking the whole list
 * in order. The abstract getVW members leave per-device choices of codec, profile, level, size,
 * bitrates and command line to each derived class, keyed by codec, resolution, quality or flags
 * strings and, for some, a firmware value.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Zalnetra.Conversion.Video
{
	/// <summary>
	/// Class derived from this will Device specific constants, profile names, descriptions, and such
	/// </summary>
	
	public abstract class DeviceProfile
	{
        /// <summary>
        /// Public string tokens grouped by prefix (format, resolution, flags and video quality);
        /// they are const, so callers compile the values in and a change here needs those callers
        /// rebuilt.
        /// </summary>
        public const string FORMAT_MPEG4  = "mpeg4sp";
        public const string FORMAT_XVID   = "xvid";
        public const string FORMAT_H264   = "h264";

        public const string RESOLUTION_QVGA = "qvga";
        public const string RESOLUTION_WIDE = "wide";
        public const string RESOLUTION_VGA  = "vga";
        public const string RESOLUTION_720P = "720p";
        public const string RESOLUTION_1080P = "1080p";

        public const string VIDEO_FLAGS_ON = "on";
        public const string VIDEO_FLAGS_OFF = "off";

        public const string VIDEO_QUALITY_BASIC = "basic";
        public const string VIDEO_QUALITY_MEDIUM = "medium";
        public const string VIDEO_QUALITY_HIGH = "high";
        public const string VIDEO_QUALITY_BEST = "best";
        
		/// <summary>
		/// Every element must be a CodecCatalog, since each reader casts without checking and any
		/// other type throws InvalidCastException. Order matters: lookups take the first match and
		/// list results follow it.
		/// </summary>
		protected ArrayList ProfileArray;

		public DeviceProfile()
		{
			// Starts empty; until a derived class adds catalogs, the codec lists come back as
			// empty arrays and every per-codec lookup returns null.
			ProfileArray = new ArrayList();
		}

		/// <summary>
		/// One name per catalog in list order, with duplicates kept, unlike the audio codec list
		/// below.
		/// </summary>
		public string[] getDeviceVideoCodecs()
		{
			string[] names = new string[ProfileArray.Count];
			for (int i=0; i<ProfileArray.Count; i++)
				names[i] = ((CodecCatalog)ProfileArray[i]).GetVideoCodec();
			return names;
		}

		/// <summary>
		/// Like the other per-codec getters, null means no catalog has this video codec, not an
		/// empty result, so callers must check before indexing.
		/// </summary>
		public string[] getDeviceProfiles(string videoCodec)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
            if (profile != null)
                return profile.GetVideoProfiles();
            return null;
		}

		public string[] getDeviceVideoModes(string videoCodec)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetVideoModes();
			return null;
		}

		public string[] getDeviceAspectRatio(string videoCodec)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetVideoAspects();
			return null;
		}

		public string[] getDeviceLevels(string videoCodec)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetLevelNames();
			return null;
        }

		/// <summary>
		/// The level string goes to the matched catalog unchanged; what an unknown level yields is
		/// decided by CodecCatalog.
		/// </summary>
		public string[] getDeviceVideoBitrates(string videoCodec, string level)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetLevelBitrates(level);
			return null;
		}

		public string[] getDeviceVideoWidths(string videoCodec, string level)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetLevelWidths(level);
			return null;
		}

		public string[] getDeviceVideoHeights(string videoCodec, string level)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetLevelHeights(level);
			return null;
		}

		public string[] getDeviceFrameRate(string videoCodec, string level)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetLevelFramerates(level);
			return null;
		}

		public string[] getDeviceAutoResize(string videoCodec, string level)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetLevelAutoResizes(level);
			return null;
		}

		/// <summary>
		/// Collects distinct audio codecs in first-seen order; ArrayList.Contains compares with
		/// Equals, so for catalogs giving A, A, B the result is [A, B].
		/// </summary>
		public string[] getDeviceAudioCodecs()
		{
			ArrayList temp = new ArrayList();
		
			string current;
			for (int i=0; i<ProfileArray.Count; i++)
			{
				current = ((CodecCatalog)ProfileArray[i]).GetAudioCodec();
				if (!temp.Contains(current))
					temp.Add(current);

			}

			string[] names = new string[temp.Count];
			temp.CopyTo(names);
			return names;
		}

		public string[] getDeviceAudioMode(string videoCodec)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetAudioModes();
			return null;
		}

		public string[] getDeviceAudioBitrates(string videoCodec)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetAudioBitrates();
			return null;
		}

		public string[] getDeviceAudioChannels(string videoCodec)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetAudioChannels();
			return null;
		}

		public string[] getDeviceAudioSampleRate(string videoCodec)
		{
			CodecCatalog profile = getCodecCatalog(videoCodec);
			if (profile != null)
				return profile.GetAudioSampleRates();
			return null;
		}

        
		/// <summary>
		/// Per-device answers each derived class must supply, taking codec, resolution, quality or
		/// flags strings and, for some, a firmware value as a double.
		/// </summary>
		public abstract string getVWVideoCodec(string codec, double firmware);
        public abstract string getVWAudioCodec(string codec);
		public abstract string getVWVideoProfile(string codec, string resolution);
        public abstract bool getVWVideoCABAC(string codec);
		public abstract string getVWVideoLevel(string codec, string resolution);
		public abstract string getVWVideoWidth(string codec, string resolution, double firmware);
        public abstract string getVWVideoHeight(string codec, string resolution, double firmware);
        public abstract string getVWVideoMaxRes(string codec, string resolution);
        public abstract bool getVWVideoVgaUUID(string resolution);
        
        public abstract string getVWVideoCli(string flags, string codec, string resolution);
        public abstract string getVWVideoBitrate(string quality, string codec, string resolution, double firmware);
        public abstract string getVWAudioBitrate(string quality, double firmware);


		/// <summary>
		/// Linear scan that returns the first catalog whose video codec matches; string == compares
		/// contents and is case-sensitive, so a differently cased name finds nothing and callers
		/// get null.
		/// </summary>
		private CodecCatalog getCodecCatalog(string videoCodec)
		{
			CodecCatalog profile = null;
			for (int i=0; i<ProfileArray.Count; i++)
			{
				if (((CodecCatalog)ProfileArray[i]).GetVideoCodec() == videoCodec)
				{
					profile = (CodecCatalog)ProfileArray[i];
					break;
				}
			}
			if (profile != null)
				return profile;

			return null;
		}

	}
}
