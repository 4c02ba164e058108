/*
 * Holds one video file's path, its base name, and its size and date as strings, with a getter and
 * a setter for each.
 */
using System.Windows.Forms;

namespace Zalnetra.Library.Video
{
	public class VideoFileInfo
	{
		private string path;

		private string fileName;

		private string size;

		private string date;

		public VideoFileInfo(string path, string size, string date)
		{
			this.path = path;
			// The name is derived only here, so SetPath does not change it. After construction,
			// path and file name can drift apart unless SetFileName is also called.
			fileName = Zalnetra.ShellProcess.FileSystemHelper.GetBaseName(path);
			this.size = size;
			this.date = date;
		}

		public string GetPath()
		{
			return path;
		}

		public string GetFileName()
		{
			return fileName;
		}

		public string GetSize()
		{
			return size;
		}

		public string GetDate()
		{
			return date;
		}

		public void SetPath(string value)
		{
			path = value;
		}

		public void SetFileName(string value)
		{
			fileName = value;
		}

		public void SetSize(string value)
		{
			size = value;
		}

		public void SetDate(string value)
		{
			date = value;
		}
	}
}
