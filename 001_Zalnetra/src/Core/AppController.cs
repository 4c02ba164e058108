/*
 * Coordinates the application. Initialize records which site icon files are present as bit flags,
 * then loads the XML settings and hands them to the GUI bridge. Each download request is added to
 * a shared list, announced to the GUI and passed to a DownloadStarter, which later reports back
 * through NotifyUpdated and AddToItunes. Settings are read and written through GetSettingsFolder.
 * They live in the per-user application data folder once a copy exists there, and in the startup
 * folder otherwise. Initialize must run before any method that reads appSettings.
 */
using System;
using Zalnetra;
using Zalnetra.Download;

namespace Zalnetra.Core
{
	internal class AppController
	{
		private FormBridge gui;

		private Zalnetra.Settings.AppSettings appSettings;

		private Zalnetra.Download.DownloadList downloads;

		/// <summary>
		/// Bit set of detected sites: 1, 2, 4, 8 and 16 for the five icon files checked in
		/// DetectSites, in that order.
		/// </summary>
		private int siteFlags;

		public AppController(FormBridge zalnetraGUI)
		{
			gui = zalnetraGUI;
			downloads = new Zalnetra.Download.DownloadList();
			siteFlags = 0;
		}

		public void Initialize()
		{
			Setup();
		}

		private void Setup()
		{
			DetectSites();
			ReadSettings();
		}

		private void DetectSites()
		{
			string path = System.IO.Path.Combine(gui.GetStartupPath(), "Icons");
			string[] files = Zalnetra.ShellProcess.FileHelper.GetFiles(path);
			for (int index = 0; index < files.Length; index++)
			{
				string file = files[index];
				// Each check is an exact string comparison with the combined path, so a path
				// written in another form or letter case adds nothing. With the first and third
				// icons present, siteFlags becomes 1 + 4 = 5.
				if (file == System.IO.Path.Combine(path, "YouTube.ico"))
				{
					siteFlags++;
				}
				if (file == System.IO.Path.Combine(path, "MySpace.ico"))
				{
					siteFlags += 2;
				}
				if (file == System.IO.Path.Combine(path, "Veoh.ico"))
				{
					siteFlags += 4;
				}
				if (file == System.IO.Path.Combine(path, "Dailymotion.ico"))
				{
					siteFlags += 8;
				}
				if (file == System.IO.Path.Combine(path, "Metacafe.ico"))
				{
					siteFlags += 16;
				}
			}
		}

		private void ReadSettings()
		{
			// The folder lookup and the load both use the relative name Settings/Program.xml. The
			// file therefore comes from the application data folder if a copy exists there, and
			// from the startup folder otherwise.
			Zalnetra.XML.RootTypes.Settings settings = Zalnetra.XML.RootTypes.Settings.loadSettings(GetSettingsFolder(System.IO.Path.Combine("Settings", "Program.xml")), System.IO.Path.Combine("Settings", "Program.xml"));
			appSettings = settings.getSettings();
			if (appSettings.GetUiSettings().GetFirstRun())
			{
				// CreateFolders copies the default file into application data before the save
				// below. SaveSettings asks GetSettingsFolder again, now finds that copy, and
				// writes there rather than to the startup folder's file.
				CreateFolders();
				appSettings.GetDownloaderOptions().SetFolder(System.IO.Path.Combine(Zalnetra.ShellProcess.FileHelper.GetPersonalFolder(), "Torneto", "Downloads"));
				SaveSettings();
			}
			gui.LoadSettings(appSettings);
		}

		/// <summary>
		/// Accepts only the fourteen identifiers listed below and ignores any other string.
		/// Settings are saved only when the chosen device differs from the stored one.
		/// </summary>
		public void SelectDevice(string device)
		{
			string[] devices = new string[]
			{
				"ipod_5g",
				"ipodclassic_6g",
				"ipodnano_3g",
				"ipodnano_4g",
				"ipodnano_5g",
				"ipodtouch_1g",
				"ipodtouch_2g",
				"ipodtouch_3g",
				"ipodtouch_4g",
				"iphone_1g",
				"iphone_2g",
				"iphone_3g",
				"iphone_4g",
				"ipad_1g"
			};
			for (int index = 0; index < devices.Length; index++)
			{
				string known = devices[index];
				if (device == known)
				{
					if (appSettings.GetUiSettings().GetDevice() != known)
					{
						appSettings.GetUiSettings().SetDevice(known);
						SaveSettings();
					}
					break;
				}
			}
		}

		private void CreateFolders()
		{
			string subFolder = System.IO.Path.Combine("Torneto", "DownloaderApp2");
			string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string appPath = gui.GetStartupPath();
			string[] folders = new string[]
			{
				System.IO.Path.Combine(documents, "Torneto"),
				System.IO.Path.Combine(documents, "Torneto", "Downloads"),
				System.IO.Path.Combine(appData, "Torneto"),
				System.IO.Path.Combine(appData, subFolder),
				System.IO.Path.Combine(appData, subFolder, "Settings")
			};
			// Parents come before their children in this array, so each directory exists before
			// its subfolder is created.
			foreach (string path in folders)
			{
				if (!Zalnetra.ShellProcess.FileHelper.DirectoryExists(path))
				{
					Zalnetra.ShellProcess.FileHelper.CreateDirectory(path);
				}
			}
			string target = System.IO.Path.Combine(appData, subFolder, "Settings", "Program.xml");
			// An existing copy is kept, so saved user settings are not replaced by the default
			// file here.
			if (!Zalnetra.ShellProcess.FileHelper.FileExists(target))
			{
				Zalnetra.ShellProcess.FileHelper.CopyFile(System.IO.Path.Combine(appPath, "Settings", "Program.xml"), target);
			}
		}

		private string GetSettingsFolder(string fileName)
		{
			// The trailing separator lets the relative file name be appended by plain string
			// concatenation in the existence check.
			string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Torneto", "DownloaderApp2") + System.IO.Path.DirectorySeparatorChar;
			if (Zalnetra.ShellProcess.FileHelper.FileExists(folder + fileName))
			{
				return folder;
			}
			return gui.GetStartupPath();
		}

		public void StartDownload(string url, string fileName)
		{
			Zalnetra.Download.DownloadItem item = downloads.Add(url, appSettings.GetDownloaderOptions().GetFolder(), fileName);
			gui.NotifyDownloadAdded(item);
			// The starter begins the download in its own constructor and no reference to it is
			// kept, so results come back only through NotifyUpdated and AddToItunes.
			new Zalnetra.Download.Web.DownloadStarter(this, item);
		}

		public void NotifyUpdated(Zalnetra.Download.DownloadItem item)
		{
			// The item's position is looked up again on every update, because removals shift the
			// indexes of later items.
			int index = downloads.IndexOf(item);
			gui.NotifyDownloadUpdated(index, item);
		}

		public void AddToItunes(Zalnetra.Download.DownloadItem item)
		{
			// Only file names ending in lowercase .mp4 are queued, and only when the auto-add
			// option is on.
			if (item.GetFileName().EndsWith(".mp4") && appSettings.GetDownloaderOptions().GetAutoItunesAdd())
			{
				gui.QueueItunesAdd(System.IO.Path.Combine(item.GetDestinationFolder(), item.GetFileName()));
			}
		}

		public void CancelDownload(int index)
		{
			Zalnetra.Download.DownloadItem item = downloads.GetItem(index);
			// Only the status text changes here. HttpDownloader checks for this exact text after
			// each chunk it reads, then stops and marks the download failed.
			item.SetStatus("Cancelled");
		}

		public void RemoveDownload(int index)
		{
			downloads.RemoveItem(index);
		}

		public Zalnetra.Settings.AppSettings GetSettings()
		{
			return appSettings;
		}

		public void SaveSettings()
		{
			Zalnetra.XML.RootTypes.Settings.saveSettings(new Zalnetra.XML.RootTypes.Settings(appSettings), GetSettingsFolder(System.IO.Path.Combine("Settings", "Program.xml")), System.IO.Path.Combine("Settings", "Program.xml"));
		}

		public int GetSiteFlags()
		{
			return siteFlags;
		}

		/// <summary>
		/// Matches lowercase keys only, and an unknown name returns false. With siteFlags 5, the
		/// third key gives 5 &amp; 4 = 4, so it returns true.
		/// </summary>
		public bool IsSiteEnabled(string site)
		{
			if (site == "youtube")
			{
				return (siteFlags & 1) == 1;
			}
			if (site == "myspace")
			{
				return (siteFlags & 2) == 2;
			}
			if (site == "veoh")
			{
				return (siteFlags & 4) == 4;
			}
			if (site == "dailymotion")
			{
				return (siteFlags & 8) == 8;
			}
			if (site == "metacafe")
			{
				return (siteFlags & 16) == 16;
			}
			return false;
		}
	}
}
