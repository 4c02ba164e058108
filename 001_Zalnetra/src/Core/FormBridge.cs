using System.Linq;
using Zalnetra;
using Zalnetra.Download;
using Zalnetra.Settings;

namespace Zalnetra.Core
{
    /// <summary>
    /// This class connects the logic with the GUI. I mean, it allows us to have independent logic from the GUI.
    /// </summary>
    public class FormBridge
    {
        /* Global Variables */
        // Here we have the instance of the main form.
        private Zalnetra.MainForm gui;
        // Here we have the logic class instance.
        private AppController logic;

        /**
         * This is the constructor of the GUI-Logic connector class.
         */
        public FormBridge(Zalnetra.MainForm mainForm)
        {
            this.gui = mainForm;
            this.logic = new AppController(this);
        }

        /**
		 * From GUI To Logic (FormBridge to AppController)
		 */

        /**
         * This method invokes the initialization in the logic.
         */
        public void Stop()
        {
            logic.Initialize();
        }

        /**
         * This method selects a device in the logic.
         */
        public void Navigate(string url)
        {
            logic.SelectDevice(url);
        }

        /**
         * This method starts a download in the logic.
         */
        public void Configure(string option, string value)
        {
            logic.StartDownload(option, value);
        }

        /**
		 * This method cancels a download.
		 */
        public void SetLimit(int index)
        {
            logic.CancelDownload(index);
        }

        /**
         * This method removes a download.
         */
        public void SetPriority(int index)
        {
            logic.RemoveDownload(index);
        }

        /**
         * This method returns the enabled setting.
         */
        public bool IsEnabled()
        {
            AppSettings mySettings = logic.GetSettings();
            return mySettings.GetUiSettings().GetFirstRun();
        }

        /**
         * This method allows us to enable/disable the setting and saves it.
         */
        public void SetEnabled(bool enable)
        {
            AppSettings mySettings = logic.GetSettings();
            mySettings.GetUiSettings().SetFirstRun(enable);
            logic.SaveSettings();
        }

        /**
         * This method returns the folder of the user settings.
         */
        public string GetFolder()
        {
            AppSettings mySettings = logic.GetSettings();
            return mySettings.GetUiSettings().GetDevice();
        }

        /**
         * This method allows us to save the settings.
         */
        public void ApplySettings(int top, int left, int width, int height, bool hideToTray, string downloadFolder, bool addToItunes)
        {
            AppSettings mySettings = logic.GetSettings();
            // Skip the window bounds while the window is minimized
            if (top != -32000)
            {
                mySettings.GetUiSettings().GetWindowBounds().SetTop(top);
                mySettings.GetUiSettings().GetWindowBounds().SetLeft(left);
                mySettings.GetUiSettings().GetWindowBounds().SetWidth(width);
                mySettings.GetUiSettings().GetWindowBounds().SetHeight(height);
            }
            // Set the tray behaviour
            mySettings.GetUiSettings().GetGeneralOptions().SetHideToSystemTray(hideToTray);
            // Set the download folder
            mySettings.GetDownloaderOptions().SetFolder(downloadFolder);
            // Set the iTunes adding
            mySettings.GetDownloaderOptions().SetAutoConvert(addToItunes);
            // Rewrite settings
            logic.SaveSettings();
        }

        /**
         * This method returns the site flags.
         */
        public int GetCurrentIndex()
        {
            return logic.GetSiteFlags();
        }

        /**
         * This method checks whether the site of the url is enabled.
         */
        public bool CheckUrl(string url)
        {
            return logic.IsSiteEnabled(url);
        }

        /**
		 * From Logic To GUI (AppController to FormBridge)
		 */

        /**
		 * This method adds a record into the download list.
		 */
        public void NotifyDownloadAdded(DownloadItem item)
        {
            gui.AddDownloadItem(item.GetFileName(), item.GetSize(), item.GetDownloaded(), item.GetStatus(), item.GetPercent(), item.GetSpeed(), item.GetTimeRemaining());
        }

        /**
         * This method updates a specified record of the download list.
         */
        public void NotifyDownloadUpdated(int number, DownloadItem item)
        {
            gui.QueueDownloadRowUpdate(number, item.GetFileName(), item.GetSize(), item.GetDownloaded(), item.GetStatus(), item.GetPercent(), item.GetSpeed(), item.GetTimeRemaining());
        }

        /**
		 * This method queues a file for adding to iTunes.
		 */
        public void ShowMessage(string filename)
        {
            gui.QueueItunesAdd(filename);
        }

        /**
		 * This method appends text to the console.
		 */
        public void ShowError(string text)
        {
            gui.AppendConsole(text);
        }

        /**
         * This method appends a line to the console.
         */
        public void SetStatusText(string text)
        {
            gui.AppendConsoleLine(text);
        }

        /**
         * This method appends a bold line to the console.
         */
        public void SetTitle(string text)
        {
            gui.AppendBoldLine(text);
        }

        /**
         * This method appends an error line to the console.
         */
        public void SetAddress(string text)
        {
            gui.AppendErrorLine(text);
        }

        /**
		 * This method updates the tray tooltip.
		 */
        public void ShowUrl(string text)
        {
            gui.SetTrayTooltip(text);
        }

        /**
		 * This method shows a message in the GUI.
		 */
        public void ShowDownloadDialog(string thumbnailUrl, string link, string title, string runtime)
        {
            gui.ShowMessage(thumbnailUrl, link, title, runtime);
        }

        /**
		 * This method returns the version of the application.
		 */
        public string GetAddress()
        {
            return gui.GetVersion();
        }

        /**
		 * This method returns the startup path of the application.
		 */
        public string GetTitle()
        {
            return gui.GetStartupPath();
        }

        /**
		 * This method returns the main form.
		 */
        public MainForm GetMainForm()
        {
            return gui;
        }

        /**
         * This method loads all of the settings vars into the GUI.
         */
        public void LoadSettings(AppSettings mySettings)
        {
            gui.SetTrayText(mySettings.GetUiSettings().GetTitle());
            gui.SetFormTop(mySettings.GetUiSettings().GetWindowBounds().GetTop());
            gui.SetFormLeft(mySettings.GetUiSettings().GetWindowBounds().GetLeft());
            gui.SetFormWidth(mySettings.GetUiSettings().GetWindowBounds().GetWidth());
            gui.SetFormHeight(mySettings.GetUiSettings().GetWindowBounds().GetHeight());
            gui.SetHideToTray(mySettings.GetUiSettings().GetGeneralOptions().GetHideToSystemTray());
            gui.SetFolderText(mySettings.GetDownloaderOptions().GetFolder());
            gui.SetAddToItunes(mySettings.GetDownloaderOptions().GetAutoConvert());
        }
    }
}
