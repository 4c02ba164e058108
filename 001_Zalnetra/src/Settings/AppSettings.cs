/*
 * Builds the in-memory settings tree from flat values, in the same parameter order that
 * Settings.getSettings supplies from the XML file.
 */
namespace Zalnetra.Settings
{
	public class AppSettings
	{
		private UiSettings ui;
		private DownloaderOptions downloader;

		public AppSettings(bool firstRun, string title, string device, int windowTop, int windowLeft, int windowWidth, int windowHeight, bool hideToSystemTray, string downloadFolder, bool autoItunesAdd)
		{
			ui = new UiSettings();
			ui.SetFirstRun(firstRun);
			ui.SetTitle(title);
			ui.SetDevice(device);
			ui.GetWindowBounds().SetTop(windowTop);
			ui.GetWindowBounds().SetLeft(windowLeft);
			ui.GetWindowBounds().SetWidth(windowWidth);
			ui.GetWindowBounds().SetHeight(windowHeight);
			ui.GetGeneralOptions().SetHideToSystemTray(hideToSystemTray);
			downloader = new DownloaderOptions();
			downloader.SetFolder(downloadFolder);
			downloader.SetAutoItunesAdd(autoItunesAdd);
		}

		/// <summary>
		/// Returns the live object, not a copy, so changes made through it are what SaveSettings
		/// later writes.
		/// </summary>
		public UiSettings GetUiSettings()
		{
			return ui;
		}

		public DownloaderOptions GetDownloaderOptions()
		{
			return downloader;
		}
	}
}
