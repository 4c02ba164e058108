using System.Collections;
using Zalnetra.Conversion.Video;

namespace Zalnetra.Conversion.Video
{
	/// <summary>
	///  This class stores the information for a specific output format
	/// </summary>
	public class CodecCatalog
	{
		#region Video and Audio Types

		// Videos Types
		public const string ContainerMpeg4 = "MPEG-4";
		public const string VideoFormatMpeg4Avc = "MPEG-4 AVC";
		public const string VideoFormatH264 = "H.264";
		public const string VideoFormatXvid = "Xvid";
		public const string VideoFormatMjpeg = "MJPEG";
		public const string ContainerFlv = "FLV";
		
		// Audio Types
		public const string ContainerWav = "WAV";
		public const string AudioFormatMp3 = "MP3";
		public const string AudioFormatAacLc = "AAC-LC";
		#endregion

		private string videoCodec;
		private string audioCodec;
		private string[] videoProfiles;
		private string[] videoModes;
		private string[] videoAspect;
		private string[] audioModes;
		private string[] audioBitrates;
		private string[] audioChannels;
		private string[] audioSampleRate;
		private ArrayList videoLevels;

		/// <summary>
		/// Holds the information for a specific output format
		/// </summary>
		/// <param name="videoCodec">Video Codec</param>
		/// <param name="audioCodec">Audio Codec</param>
		/// <param name="videoModes">Video Selection Modes</param>
		/// <param name="audioModes">Audio Selection Modes</param>
		/// <param name="audioBitrates">Possible Audio Bitrates</param>
		/// <param name="audioChannels">Possible Channels</param>
		/// <param name="audioSampleRate">Possible Samples</param>
		public CodecCatalog(string videoCodec, string audioCodec, string[] videoProfiles, string[] videoModes, string[] videoAspect, string[] audioModes, string[] audioBitrates, string[] audioChannels, string[] audioSampleRate)
		{
			
			// The arrays are kept by reference, not copied. The getters hand back these same
			// arrays, so changing an element through either side changes this catalog.
			this.videoCodec = videoCodec;
			this.audioCodec = audioCodec;
			this.videoProfiles = videoProfiles;
			this.videoModes = videoModes;
			this.videoAspect = videoAspect;
			this.audioModes = audioModes;
			this.audioBitrates = audioBitrates;
			this.audioChannels = audioChannels;
			this.audioSampleRate = audioSampleRate;

			// Levels start empty and are filled only by AddLevel. Until then every per-level
			// lookup returns null.
			this.videoLevels = new ArrayList();
		}

		/// <summary>
		/// Gets the Video Codec
		/// </summary>
		/// <returns></returns>
		public string GetVideoCodec()
		{
			return videoCodec;
		}

		/// <summary>
		/// Gets the Audio Codec
		/// </summary>
		/// <returns></returns>
		public string GetAudioCodec()
		{
			return audioCodec;
		}
		
		
		/// <summary>
		/// Gets all video profile names
		/// </summary>
		/// <returns></returns>
		public string[] GetVideoProfiles()
		{
			return this.videoProfiles;
		}
		
		/// <summary>
		/// Gets all Video Modes
		/// </summary>
		/// <returns></returns>
		public string[] GetVideoModes()
		{
			return videoModes;
		}
		
		/// <summary>
		/// Gets all Video AspectRatio possiblities
		/// </summary>
		/// <returns></returns>
		public string[] GetVideoAspects()
		{
			return this.videoAspect;
		}

		/// <summary>
		/// Gets all Audio Modes
		/// </summary>
		/// <returns></returns>
		public string[] GetAudioModes()
		{
			return audioModes;
		}

		/// <summary>
		/// Gets all Audio Bitrates
		/// </summary>
		/// <returns></returns>
		public string[] GetAudioBitrates()
		{
			return audioBitrates;
		}

		/// <summary>
		/// Gets all Audio Channels
		/// </summary>
		/// <returns></returns>
		public string[] GetAudioChannels()
		{
			return audioChannels;
		}

		/// <summary>
		/// Gets all Audio SampleRates
		/// </summary>
		/// <returns></returns>
		public string[] GetAudioSampleRates()
		{
			return audioSampleRate;
		}

		/// <summary>
		/// Returns a string array of Video Levels
		/// </summary>
		/// <returns></returns>
		public string[] GetLevelNames()
		{
			// Names come back in the order the levels were added. With no levels the result is an
			// empty array, not null.
			string[] levels = new string[videoLevels.Count];

			for (int i = 0; i < videoLevels.Count; i++)
				levels[i] = ((LevelEntry)videoLevels[i]).GetLevel();

			return levels;
		}

		/// <summary>
		/// Returns a string array of Video Bitrates
		/// </summary>
		/// <returns>A string array of Video Bitrates</returns>
		public string[] GetLevelBitrates(string videoLevel)
		{
			// Null means no level with this exact name was added. The same holds for the other
			// per-level getters.
			LevelEntry vp = getLevelEntry(videoLevel);

			if (vp != null)
				return vp.GetBitrates();

			return null;
		}

		/// <summary>
		/// Returns a string array of Video Widths that correspond to the provided Video Level
		/// </summary>
		/// <param name="videoLevel"></param>
		/// <returns></returns>
		public string[] GetLevelWidths(string videoLevel)
		{
			LevelEntry vp = getLevelEntry(videoLevel);

			if (vp != null)
				return vp.GetWidths();

			return null;
		}

		/// <summary>
		/// Returns a string array of Video Heights that correspond to the provided Video Level
		/// </summary>
		/// <param name="videoLevel"></param>
		/// <returns></returns>
		public string[] GetLevelHeights(string videoLevel)
		{
			LevelEntry vp = getLevelEntry(videoLevel);

			if (vp != null)
				return vp.GetHeights();

			return null;
		}


		/// <summary>
		/// Returns a string array of Video Framerates that correspond to the provided Video Level
		/// </summary>
		/// <param name="videoLevel"></param>
		/// <returns></returns>
		public string[] GetLevelFramerates(string videoLevel)
		{
			LevelEntry vp = getLevelEntry(videoLevel);

			if (vp != null)
				return vp.GetFramerates();

			return null;
		}

		/// <summary>
		/// Returns a string array of AutoResize Resolutions that correspond to the provided Video Level
		/// </summary>
		/// <param name="videoLevel"></param>
		/// <returns></returns>
		public string[] GetLevelAutoResizes(string videoLevel)
		{
			LevelEntry vp = getLevelEntry(videoLevel);

			if (vp != null)
				return vp.GetAutoResizeResolutions();

			return null;
		}
		
		/// <summary>
		/// Stores video information for a given level
		/// </summary>
		/// <param name="videoLevel">Video Level (Number)</param>
		/// <param name="videoBitrates">Possible Bitrates</param>
		/// <param name="videoWidths">Widths Available</param>
		/// <param name="videoHeights">Heights Available</param>
		/// <param name="videoFramerates">Framerates Available</param>
		/// <param name="videoAutoResize">Auto Resize Availablie</param>
		public void AddLevel(string videoLevel, string[] videoBitrates, string[] videoWidths, string[] videoHeights, string[] videoFramerates, string[] videoAutoResize)
		{
			LevelEntry vp = 
				new LevelEntry(videoLevel, videoBitrates, videoWidths, videoHeights, videoFramerates, videoAutoResize);

			// Duplicates are not checked. Lookups stop at the first match, so a second level with
			// the same name can never be reached.
			this.videoLevels.Add(vp);
		}

		/// <summary>
		/// Returns the LevelEntry based on the supplied level
		/// </summary>
		/// <param name="level"></param>
		/// <returns></returns>
		private LevelEntry getLevelEntry(string level)
		{
			LevelEntry vp = null;

			for (int i = 0; i < videoLevels.Count; i++)
			{
				// String == compares by value and is case sensitive, so "3.1" and "3.10" are
				// different levels.
				if (((LevelEntry)videoLevels[i]).GetLevel() == level)
				{
					vp = (LevelEntry)videoLevels[i];
					break;
				}
			}

			if (vp != null)
				return vp;

			return null;
		}

	}
}
