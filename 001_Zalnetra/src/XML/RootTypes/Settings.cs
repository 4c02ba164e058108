/*
 * Defines the root XML document of the settings file, with UserInterface and Downloader child
 * elements, and converts between it and AppSettings. Saving builds a document from an AppSettings
 * and serializes it. Loading deserializes the file, and getSettings flattens the result into a new
 * AppSettings.
 */
using Zalnetra.Settings;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

using Zalnetra.XML.ElementTypes;

namespace Zalnetra.XML.RootTypes
{
	[System.Xml.Serialization.XmlRoot("Settings")]
	public class Settings
	{
		[System.Xml.Serialization.XmlElement("UserInterface")]
		public Zalnetra.XML.ElementTypes.UserInterface userInterface;

		[System.Xml.Serialization.XmlElement("Downloader")]
		public Zalnetra.XML.ElementTypes.Downloader downloader;

		public Settings()
		{
		}

		public Settings(AppSettings store)
		{
			userInterface = new Zalnetra.XML.ElementTypes.UserInterface(store);
			downloader = new Downloader(store);
		}

		public static void saveSettings(Zalnetra.XML.RootTypes.Settings settings, string appPath, string file)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(Zalnetra.XML.RootTypes.Settings));
			// StreamWriter creates the file or replaces its contents, so each save rewrites the
			// whole document.
			TextWriter textWriter = new StreamWriter(Path.Combine(appPath, file));
			xmlSerializer.Serialize(textWriter, settings);
			textWriter.Close();
		}

		public static Zalnetra.XML.RootTypes.Settings loadSettings(string appPath, string file)
		{
			Zalnetra.XML.RootTypes.Settings result = null;
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(Zalnetra.XML.RootTypes.Settings));
			TextReader textReader = new StreamReader(Path.Combine(appPath, file));
			// The finally block closes the reader even when the XML is malformed, and the
			// exception still reaches the caller.
			try
			{
				result = (Zalnetra.XML.RootTypes.Settings)xmlSerializer.Deserialize(textReader);
			}
			finally
			{
				textReader.Close();
			}
			return result;
		}

		public Zalnetra.Settings.AppSettings getSettings()
		{
			// Both child elements must be present in the file, since each one is read here through
			// its field.
			return new AppSettings(userInterface.firstRun, userInterface.title, userInterface.device, userInterface.windowState.Top, userInterface.windowState.Left, userInterface.windowState.Width, userInterface.windowState.Height, userInterface.general.HideToSystemTray, downloader.Folder, downloader.AutoItunesAdd);
		}
	}
}
