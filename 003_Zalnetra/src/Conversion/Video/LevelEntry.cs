namespace Zalnetra.Conversion.Video
{
	/// <summary>
	///  This class stores the information for a specific video level
	/// </summary>
	public class LevelEntry
	{
		#region Video Levels
        public const string UnrestrictedLevel = "Unrestricted";

		public const string MainLevel = "Main Level";
		public const string HighLevel = "High Level";

		public const string Level0b = "Level 0b";
		public const string Level1b = "Level 1b";
		public const string Level13 = "Level 1.3";
		public const string Level21 = "Level 2.1";
		public const string Level22 = "Level 2.2";
		public const string Level3 = "Level 3";
		public const string Level31 = "Level 3.1";
		public const string Level4 = "Level 4";
		public const string Level41 = "Level 4.1";
		public const string Level42 = "Level 4.2";
		#endregion

		private string videoLevel;
		private string[] videoBitrate;
		private string[] videoWidth;
		private string[] videoHeight;
		private string[] videoFramerate;
		private string[] videoAutoResizeRes;


		/// <summary>
		/// Stores the information for a specific video level
		/// </summary>
		/// <param name="videoLevel">Requested Level</param>
		/// <param name="videoBitrate">Possible Bitrates</param>
		/// <param name="videoWidth">Possible Widths</param>
		/// <param name="videoHeight">Possible Heights</param>
		/// <param name="videoFramerate">Possible Framerates</param>
		/// <param name="videoAutoResizeRes">AutoResize Resolutions</param>
		public LevelEntry(string videoLevel, string[] videoBitrate, string[] videoWidth, string[] videoHeight, string[] videoFramerate, string[] videoAutoResizeRes)
		{
			this.videoLevel = videoLevel;
			this.videoBitrate = videoBitrate;
			this.videoWidth = videoWidth;
			this.videoHeight = videoHeight;
			this.videoFramerate = videoFramerate;
			this.videoAutoResizeRes = videoAutoResizeRes;
		}

		/// <summary>
		/// Gets the Video Level
		/// </summary>
		/// <returns></returns>
		public string GetLevel()
		{
			return videoLevel;
		}

		/// <summary>
		/// Gets all Possible Video Bitrates
		/// </summary>
		/// <returns></returns>
		public string[] GetBitrates()
		{
			return videoBitrate;
		}

		/// <summary>
		/// Gets all Possible Widths
		/// </summary>
		/// <returns></returns>
		public string[] GetWidths()
		{
			return videoWidth;
		}

		/// <summary>
		/// Gets all Possible Heights
		/// </summary>
		/// <returns></returns>
		public string[] GetHeights()
		{
			return videoHeight;
		}

		/// <summary>
		/// Gets all Possible Framerates
		/// </summary>
		/// <returns></returns>
		public string[] GetFramerates()
		{
			return videoFramerate;
		}

		/// <summary>
		/// Gets all Possible Auto Resize Resolutions
		/// </summary>
		/// <returns></returns>
		public string[] GetAutoResizeResolutions()
		{
			return videoAutoResizeRes;
		}

	}
}
