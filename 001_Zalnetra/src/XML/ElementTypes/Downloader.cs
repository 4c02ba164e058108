/*
 * Maps the download options to XML elements. XmlSerializer uses the parameterless constructor, and
 * the other constructor copies values from AppSettings before saving.
 */
using System.Xml.Serialization;

using Zalnetra.Settings;

namespace Zalnetra.XML.ElementTypes
{
	public class Downloader
	{
		[System.Xml.Serialization.XmlElement("Folder")]
		public string Folder;

		[System.Xml.Serialization.XmlElement("AutoItunesAdd")]
		public bool AutoItunesAdd;

		public Downloader()
		{
		}

		public Downloader(AppSettings store)
		{
			Folder = store.GetDownloaderOptions().GetFolder();
			AutoItunesAdd = store.GetDownloaderOptions().GetAutoItunesAdd();
		}
	}
}
