namespace Zalnetra.Settings
{
	public class DownloaderOptions
	{
		private string folder;
		private bool autoConvert;

		public string GetFolder()
		{
			return folder;
		}

		public bool GetAutoConvert()
		{
			return autoConvert;
		}

		public void SetFolder(string value)
		{
			folder = value;
		}

		public void SetAutoConvert(bool value)
		{
			autoConvert = value;
		}
	}
}
