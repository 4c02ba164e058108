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
            // gui is assigned before the controller is built, so any call the AppController
            // constructor makes back through this bridge already reaches the form.
            this.logic = new AppController(this);
        }

        /**
		 * From GUI To Logic (FormBridge to AppController)
		 */

        /**
         * This method invokes the initialization in the logic.
         */
        public void Initialize()
        {
            logic.Initialize();
        }

        /**
         * This method selects a device in the logic.
         */
        public void SelectDevice(string device)
        {
            logic.SelectDevice(device);
        }

        /**
         * This method starts a download in the logic.
         */
        public void StartDownload(string url, string fileName)
        {
            logic.StartDownload(url, fileName);
        }

        /**
		 * This method cancels a download.
		 */
        public void CancelDownload(int index)
        {
            logic.CancelDownload(index);
        }

        /**
         * This method removes a download.
         */
        public void RemoveDownload(int index)
        {
            logic.RemoveDownload(index);
        }

        /**
         * This method returns the first run setting.
         */
        public bool GetFirstRun()
        {
            AppSettings mySettings = logic.GetSettings();
            return mySettings.GetUiSettings().GetFirstRun();
        }

        /**
         * This method allows us to set the first run setting and saves it.
         */
        public void SetFirstRun(bool firstRun)
        {
            AppSettings mySettings = logic.GetSettings();
            mySettings.GetUiSettings().SetFirstRun(firstRun);
            // The flag is written to storage at once rather than waiting for ApplySettings, so it
            // is kept even if the window is never closed normally.
            logic.SaveSettings();
        }

        /**
         * This method returns the device of the user settings.
         */
        public string GetDevice()
        {
            AppSettings mySettings = logic.GetSettings();
            return mySettings.GetUiSettings().GetDevice();
        }

        /**
         * This method allows us to save the settings.
         */
        public void ApplySettings(int top, int left, int width, int height, bool hideToTray, string downloadFolder, bool addToItunes)
        {
            // Every change below is made on the object GetSettings returns, and SaveSettings runs
            // once at the end, after all fields are set.
            AppSettings mySettings = logic.GetSettings();
            // Skip the window bounds while the window is minimized
            if (top != -32000)
            {
                // Only top is tested, so the four bounds are written or skipped as a set. Saving
                // them while minimized would store the off-screen position, and LoadSettings would
                // later put the form there.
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
            mySettings.GetDownloaderOptions().SetAutoItunesAdd(addToItunes);
            // Rewrite settings
            logic.SaveSettings();
        }

        /**
         * This method returns the site flags.
         */
        public int GetSiteFlags()
        {
            return logic.GetSiteFlags();
        }

        /**
         * This method checks whether the site is enabled.
         */
        public bool IsSiteEnabled(string site)
        {
            return logic.IsSiteEnabled(site);
        }

        /**
		 * From Logic To GUI (AppController to FormBridge)
		 */

        /**
		 * This method adds a record into the download list.
		 */
        public void NotifyDownloadAdded(DownloadItem item)
        {
            // The item is passed to the form as plain values in a fixed order.
            // NotifyDownloadUpdated uses the same order, so a change to one call must be matched
            // in the other.
            gui.AddDownloadItem(item.GetFileName(), item.GetSize(), item.GetDownloaded(), item.GetStatus(), item.GetPercent(), item.GetSpeed(), item.GetTimeRemaining());
        }

        /**
         * This method updates a specified record of the download list.
         */
        public void NotifyDownloadUpdated(int number, DownloadItem item)
        {
            // number picks the row to refresh. The new values go through the form's queue rather
            // than a direct row change like the one NotifyDownloadAdded makes.
            gui.QueueDownloadRowUpdate(number, item.GetFileName(), item.GetSize(), item.GetDownloaded(), item.GetStatus(), item.GetPercent(), item.GetSpeed(), item.GetTimeRemaining());
        }

        /**
		 * This method queues a file for adding to iTunes.
		 */
        public void QueueItunesAdd(string filename)
        {
            gui.QueueItunesAdd(filename);
        }

        /**
		 * This method appends text to the console.
		 */
        public void AppendConsole(string text)
        {
            gui.AppendConsole(text);
        }

        /**
         * This method appends a line to the console.
         */
        public void AppendConsoleLine(string text)
        {
            gui.AppendConsoleLine(text);
        }

        /**
         * This method appends a bold line to the console.
         */
        public void AppendBoldLine(string text)
        {
            gui.AppendBoldLine(text);
        }

        /**
         * This method appends an error line to the console.
         */
        public void AppendErrorLine(string text)
        {
            gui.AppendErrorLine(text);
        }

        /**
		 * This method updates the tray tooltip.
		 */
        public void SetTrayTooltip(string text)
        {
            gui.SetTrayTooltip(text);
        }

        /**
		 * This method shows a message in the GUI.
		 */
        public void ShowMessage(string msgTitle, string msgText, string msgButton, string msgIcon)
        {
            gui.ShowMessage(msgTitle, msgText, msgButton, msgIcon);
        }

        /**
		 * This method returns the version of the application.
		 */
        public string GetVersion()
        {
            return gui.GetVersion();
        }

        /**
		 * This method returns the startup path of the application.
		 */
        public string GetStartupPath()
        {
            return gui.GetStartupPath();
        }

        /**
		 * This method returns the main form.
		 */
        public MainForm GetMainForm()
        {
            // This hands out the form itself, so callers can reach it without going through this
            // bridge.
            return gui;
        }

        /**
         * This method loads all of the settings vars into the GUI.
         */
        public void LoadSettings(AppSettings mySettings)
        {
            // This mirrors ApplySettings field for field, and the title is also used as the tray
            // text. A setting added on one side needs the matching line on the other.
            gui.SetTrayText(mySettings.GetUiSettings().GetTitle());
            gui.SetFormTop(mySettings.GetUiSettings().GetWindowBounds().GetTop());
            gui.SetFormLeft(mySettings.GetUiSettings().GetWindowBounds().GetLeft());
            gui.SetFormWidth(mySettings.GetUiSettings().GetWindowBounds().GetWidth());
            gui.SetFormHeight(mySettings.GetUiSettings().GetWindowBounds().GetHeight());
            gui.SetHideToTray(mySettings.GetUiSettings().GetGeneralOptions().GetHideToSystemTray());
            gui.SetFolderText(mySettings.GetDownloaderOptions().GetFolder());
            gui.SetAddToItunes(mySettings.GetDownloaderOptions().GetAutoItunesAdd());
        }
    }
}
