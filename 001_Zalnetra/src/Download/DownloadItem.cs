/*
 * Holds one download's source URL, destination folder and file name, along with its progress kept
 * as text: size, amount downloaded, status, percent, speed and time remaining. Every field is a
 * string with a plain getter and setter, and IsSameAs compares two items field by field.
 */
namespace Zalnetra.Download
{
	public class DownloadItem
	{
		private string url;
		private string destinationFolder;
		private string fileName;
		private string size;
		private string downloaded;
		private string status;
		private string percent;
		private string speed;
		private string timeRemaining;

		/// <summary>
		/// A new item starts with status "Connecting..." and every other progress field empty, so
		/// two fresh items with the same URL, folder and name compare as the same.
		/// </summary>
		public DownloadItem(string url, string destdir, string filename)
		{
			this.url = url;
			destinationFolder = destdir;
			fileName = filename;
			size = "";
			downloaded = "";
			status = "Connecting...";
			percent = "";
			speed = "";
			timeRemaining = "";
		}

		public string GetUrl()
		{
			return url;
		}

		public string GetDestinationFolder()
		{
			return destinationFolder;
		}

		public string GetFileName()
		{
			return fileName;
		}

		public string GetSize()
		{
			return size;
		}

		public string GetDownloaded()
		{
			return downloaded;
		}

		public string GetStatus()
		{
			return status;
		}

		public string GetPercent()
		{
			return percent;
		}

		public string GetSpeed()
		{
			return speed;
		}

		public string GetTimeRemaining()
		{
			return timeRemaining;
		}

		public void SetUrl(string value)
		{
			url = value;
		}

		public void SetDestinationFolder(string value)
		{
			destinationFolder = value;
		}

		public void SetFileName(string value)
		{
			fileName = value;
		}

		public void SetSize(string value)
		{
			size = value;
		}

		public void SetDownloaded(string value)
		{
			downloaded = value;
		}

		public void SetStatus(string value)
		{
			status = value;
		}

		public void SetPercent(string value)
		{
			percent = value;
		}

		public void SetSpeed(string value)
		{
			speed = value;
		}

		public void SetTimeRemaining(string value)
		{
			timeRemaining = value;
		}

		/// <summary>
		/// Uses string ==, which compares by value, and needs all nine fields to match, so the same
		/// URL at a different percent is not the same item; a null other throws
		/// NullReferenceException on the first field access.
		/// </summary>
		public bool IsSameAs(Zalnetra.Download.DownloadItem other)
		{
			if (url != other.url)
			{
				return false;
			}
			if (destinationFolder != other.destinationFolder)
			{
				return false;
			}
			if (fileName != other.fileName)
			{
				return false;
			}
			if (size != other.size)
			{
				return false;
			}
			if (downloaded != other.downloaded)
			{
				return false;
			}
			if (status != other.status)
			{
				return false;
			}
			if (percent != other.percent)
			{
				return false;
			}
			if (speed != other.speed)
			{
				return false;
			}
			if (timeRemaining != other.timeRemaining)
			{
				return false;
			}
			return true;
		}
	}
}
