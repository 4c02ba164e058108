/*
 * Holds the download folder path and the flag for adding finished files automatically, as plain
 * get and set pairs.
 */
namespace Zalnetra.Settings
{
	public class DownloaderOptions
	{
		private string folder;
		private bool autoItunesAdd;

		public string GetFolder()
		{
			return folder;
		}

		public bool GetAutoItunesAdd()
		{
			return autoItunesAdd;
		}

		public void SetFolder(string value)
		{
			folder = value;
		}

		public void SetAutoItunesAdd(bool value)
		{
			autoItunesAdd = value;
		}
	}
}
