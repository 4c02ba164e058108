/*
 * Runs the converter window's library, downloads, auto-queue, tray, settings, console and
 * folder-picker features through their controls and checks the files, list rows and logs they
 * produce. Each test starts the form with ConverterTests.Start and takes conversion, probe and
 * folder helpers from ConvertTests and AddToItunesTests. Show, Rows and Select pick a tab, read a
 * list's first-column texts and select rows by text. Several tests close and restart the form, so
 * they also check what persists through the settings files under XDG_CONFIG_HOME.
 */
extern alias converter;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Skybound.Gecko;
using Xunit;
using ConverterForm = converter::Zalnetra.MainForm;
using ConversionController = converter::Zalnetra.Core.ConversionController;
using DeviceCatalog = converter::Zalnetra.Core.DeviceCatalog;

namespace Zalnetra.Tests
{
    // The converter's library, downloads, auto-queue, tray, settings, console and folder buttons.
    public class ConverterWindowTests
    {
        /// <summary>
        /// Selects a tab page by its field name. Tests call it before pressing buttons that sit on
        /// that page.
        /// </summary>
        private static void Show(ConverterForm form, string tab)
        {
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, tab);
        }

        /// <summary>
        /// Returns the first-column text of each row in list order. Callers sort when the order is
        /// not fixed.
        /// </summary>
        private static string[] Rows(ConverterForm form, string list)
        {
            return Ui.Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(row => row.Text).ToArray();
        }

        /// <summary>
        /// Sets Selected on every row, true only where the text matches, so earlier selections are
        /// cleared. If no row matches, nothing stays selected; duplicates are all selected.
        /// </summary>
        private static void Select(ConverterForm form, string list, string name)
        {
            ListView view = Ui.Get<ListView>(form, list);
            foreach (ListViewItem row in view.Items)
            {
                row.Selected = row.Text == name;
            }
        }

        [Fact]
        public void LibraryListsRenamesDeletesAndCopiesAndMovesBetweenComputerAndDevice()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = ConverterTests.Start("PSP");
            string computer = AddToItunesTests.NewFolder();
            string root = AddToItunesTests.NewFolder();
            Ui.Get<TextBox>(form, "textBoxOutputFolder").Text = computer;
            // The device folder is a VIDEO folder inside root. The MP4 moved below lands under
            // root's MP_ROOT/100ANV01 instead, while the AVI goes to VIDEO.
            Ui.Get<TextBox>(form, "textBoxDeviceFolder").Text = Directory.CreateDirectory(Path.Combine(root, "VIDEO")).FullName;
            File.Copy(ConvertTests.Video("flows", 2), Path.Combine(computer, "holiday.avi"));
            // ffmpeg copies the streams into an MP4 tagged with the title Beach. WaitForExit makes
            // sure the file is complete before the refresh.
            Process.Start(new ProcessStartInfo("ffmpeg", "-v error -i \"" + ConvertTests.Video("flows", 2) + "\" -c copy -metadata title=Beach -f mp4 \"" + Path.Combine(computer, "MAQ00007.MP4") + "\"") { UseShellExecute = false }).WaitForExit();
            File.WriteAllText(Path.Combine(computer, "notes.txt"), "");
            Show(form, "tabLibrary");
            Ui.Get<Button>(form, "buttonLibraryRefresh").PerformClick();
            // The MP4 is listed by its title, the AVI by its file name without extension, and the
            // text file not at all.
            Assert.Equal(new[] { "Beach", "holiday" }, Rows(form, "listviewLocalLibrary").OrderBy(name => name));

            Select(form, "listviewLocalLibrary", "Beach");
            Ui.Get<Button>(form, "buttonComputerMove").PerformClick();
            // The move takes the file off the computer side and onto the device side, as both
            // lists then show.
            Assert.True(File.Exists(Path.Combine(root, "MP_ROOT", "100ANV01", "MAQ00007.MP4")));
            Assert.Equal(new[] { "holiday" }, Rows(form, "listviewLocalLibrary"));
            Assert.Equal(new[] { "Beach" }, Rows(form, "listviewDeviceLibrary"));

            Select(form, "listviewDeviceLibrary", "Beach");
            Ui.Get<TextBox>(form, "textBoxLibraryName").Text = "Sunset";
            Ui.Get<Button>(form, "buttonDeviceRename").PerformClick();
            Assert.Equal(new[] { "Sunset" }, Rows(form, "listviewDeviceLibrary"));
            Select(form, "listviewDeviceLibrary", "Sunset");
            // Copying from the device leaves the device list unchanged. The computer list shows
            // the copy only after the refresh.
            Ui.Get<Button>(form, "buttonDeviceCopy").PerformClick();
            Assert.Equal(new[] { "Sunset" }, Rows(form, "listviewDeviceLibrary"));
            Ui.Get<Button>(form, "buttonLibraryRefresh").PerformClick();
            Assert.Equal(new[] { "holiday", "Sunset" }, Rows(form, "listviewLocalLibrary").OrderBy(name => name));

            Select(form, "listviewLocalLibrary", "holiday");
            Ui.Get<TextBox>(form, "textBoxLibraryName").Text = "summer";
            // Renaming changes the file name and keeps the .avi extension.
            Ui.Get<Button>(form, "buttonComputerRename").PerformClick();
            Assert.True(File.Exists(Path.Combine(computer, "summer.avi")));
            Select(form, "listviewLocalLibrary", "summer");
            Ui.Get<Button>(form, "buttonComputerCopy").PerformClick();
            Assert.True(File.Exists(Path.Combine(root, "VIDEO", "summer.avi")));
            Select(form, "listviewLocalLibrary", "summer");
            // The file is deleted on the computer side and then moved back from the device copy,
            // so it ends on the computer only.
            Ui.Get<Button>(form, "buttonComputerDelete").PerformClick();
            Assert.False(File.Exists(Path.Combine(computer, "summer.avi")));
            Select(form, "listviewDeviceLibrary", "summer");
            Ui.Get<Button>(form, "buttonDeviceMove").PerformClick();
            Assert.True(File.Exists(Path.Combine(computer, "summer.avi")));
            Assert.False(File.Exists(Path.Combine(root, "VIDEO", "summer.avi")));

            // A rename onto the name of another video is refused, as the shell does: both stay.
            File.WriteAllText(Path.Combine(computer, "winter.avi"), "winter");
            Ui.Get<Button>(form, "buttonLibraryRefresh").PerformClick();
            Select(form, "listviewLocalLibrary", "winter");
            Ui.Get<TextBox>(form, "textBoxLibraryName").Text = "summer";
            Ui.Get<Button>(form, "buttonComputerRename").PerformClick();
            // The winter file keeps its content, and summer.avi still holds the video bytes, not
            // "winter".
            Assert.Equal("winter", File.ReadAllText(Path.Combine(computer, "winter.avi")));
            Assert.NotEqual("winter", File.ReadAllText(Path.Combine(computer, "summer.avi")));
            form.Close();
        }

        [Fact]
        public void DownloadFromAPageShowsItsProgressAndCanBeCancelledAndRemoved()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = ConverterTests.Start("Zune_1G");
            Ui.Get<CheckBox>(form, "checkboxLogging").Checked = true;
            string folder = Ui.Get<TextBox>(form, "textBoxDownloadFolder").Text;
            GeckoWebBrowser start = Ui.Get<GeckoWebBrowser>(form, "_webBrowserStart");
            // The start-page download address takes the source in url and the saved name in file.
            string page = "http://www.converter-wizard.example/software/videoconverter5/zune_1g/start/download.php?url=http://keepvid.com/save/";
            // Six hex digits from a new Guid keep names unique, since the download folder is
            // reused between runs.
            string fast = "video" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".mp4";
            start.Navigate(page + fast + "&file=" + fast);
            ListView rows = Ui.Get<ListView>(form, "listviewDownloads");
            // Columns used by these tests: 0 name, 1 size, 3 status, 4 percent, 5 speed.
            Ui.WaitFor(() => rows.Items.Count == 1 && rows.Items[0].SubItems[3].Text == "Download Complete");
            Assert.Equal(fast, rows.Items[0].Text);
            // Size is bytes divided by 1000, with thousands separators and one decimal. For
            // example, 1,234,567 bytes shows as "1,234.6 KB".
            Assert.Equal((new FileInfo(Path.Combine(folder, fast)).Length / 1000.0).ToString("#,###,##0.0") + " KB", rows.Items[0].SubItems[1].Text);

            string slow = "slow" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".mp4";
            start.Navigate(page + slow + "&file=" + slow);
            // The second row must still be downloading, so its percent and KB/s columns can be
            // checked and it can be cancelled.
            Ui.WaitFor(() => rows.Items.Count == 2 && rows.Items[1].SubItems[3].Text == "Downloading...");
            Assert.Matches(@"^\d+%$", rows.Items[1].SubItems[4].Text);
            Assert.Matches(@"KB/s$", rows.Items[1].SubItems[5].Text);
            Show(form, "tabDownloads");
            rows.Items[1].Selected = true;
            Ui.Get<Button>(form, "buttonDownloadCancel").PerformClick();
            // Cancelling marks the row Cancelled, empties its size column and deletes the partial
            // file.
            Ui.WaitFor(() => rows.Items[1].SubItems[3].Text == "Cancelled" && rows.Items[1].SubItems[1].Text == "" && !File.Exists(Path.Combine(folder, slow)));
            rows.Items[0].Selected = true;
            // Remove drops only the selected finished row; the cancelled row stays.
            Ui.Get<Button>(form, "buttonDownloadRemove").PerformClick();
            Assert.Equal(new[] { slow }, rows.Items.Cast<ListViewItem>().Select(row => row.Text));
            // No conversion has started yet, because auto-convert is still off.
            Assert.DoesNotContain("Starting Conversion", ConvertTests.Log(form));

            // With "Convert downloads" on, a finished download is converted as a file opened on the Convert tab is.
            Ui.Call(Ui.Get<CheckBox>(form, "checkboxAutoConvert"), "OnClick", EventArgs.Empty);
            start.Navigate(page + "c" + fast + "&file=c" + fast);
            ConvertTests.WaitForConversions(form, 1);
            // The converted output keeps the downloaded file's name.
            Assert.Equal("h264,320,240", ConvertTests.Probe(ConvertTests.Output("c" + fast)));
            form.Close();
        }

        [Fact]
        public void DownloadsKeepToTheDownloadFolderAndACutOrUnreachableOneFails()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = ConverterTests.Start("Zune_1G");
            string folder = Ui.Get<TextBox>(form, "textBoxDownloadFolder").Text;
            GeckoWebBrowser start = Ui.Get<GeckoWebBrowser>(form, "_webBrowserStart");
            string page = "http://www.converter-wizard.example/software/videoconverter5/zune_1g/start/download.php?url=";
            ListView rows = Ui.Get<ListView>(form, "listviewDownloads");
            string name = "video" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".mp4";

            // The page's file name stays in the download folder; a disposition without a file name keeps it.
            start.Navigate(page + "http://keepvid.com/save/" + name + "&file=../" + name);
            Ui.WaitFor(() => rows.Items.Count == 1 && rows.Items[0].SubItems[3].Text == "Download Complete");
            Assert.True(File.Exists(Path.Combine(folder, name)));
            // The served response has a bare attachment disposition and 3000 bytes. The file is
            // saved under the page's name with all 3000 bytes.
            start.Navigate(page + Ui.Serve("Content-Disposition: attachment\r\nContent-Length: 3000", 3000) + "&file=a" + name);
            Ui.WaitFor(() => rows.Items.Count == 2 && rows.Items[1].SubItems[3].Text == "Download Complete");
            Assert.Equal(3000, new FileInfo(Path.Combine(folder, "a" + name)).Length);

            // A file over 2 GB shows its size; cut off before its end, it fails and its part is deleted.
            start.Navigate(page + Ui.Serve("Content-Length: 3000000000", 30000) + "&file=b" + name);
            Ui.WaitFor(() => rows.Items.Count == 3 && rows.Items[2].SubItems[3].Text == "Downloading...");
            Assert.Equal("3,000,000.0 KB", rows.Items[2].SubItems[1].Text);
            Ui.WaitFor(() => rows.Items[2].SubItems[3].Text == "Unknown Download Error");
            Assert.False(File.Exists(Path.Combine(folder, "b" + name)));

            // An address that isn't a web address fails in its row.
            start.Navigate(page + "nowhere&file=c" + name);
            Ui.WaitFor(() => rows.Items.Count == 4 && rows.Items[3].SubItems[3].Text == "Unknown Download Error");
            form.Close();
        }

        [Fact]
        public void AutoQueueConvertsTheNewVideosOfTheWatchFolderAndKeepsTicking()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = ConverterTests.Start("Zune_1G");
            string watch = AddToItunesTests.NewFolder();
            Directory.CreateDirectory(Path.Combine(watch, "sub"));
            File.Copy(ConvertTests.Video("flows", 2), Path.Combine(watch, "top.avi"));
            File.Copy(ConvertTests.Video("flows", 2), Path.Combine(watch, "sub", "nested.avi"));
            File.WriteAllText(Path.Combine(watch, "readme.txt"), "");
            // Both copies are stamped with the current time so they count as new videos. The text
            // file and the non-video types are expected to be left alone.
            File.SetLastWriteTime(Path.Combine(watch, "top.avi"), DateTime.Now);
            File.SetLastWriteTime(Path.Combine(watch, "sub", "nested.avi"), DateTime.Now);
            // The queue settings are made and the form is closed. The second start below must come
            // up with the timer already running.
            Ui.Get<CheckBox>(form, "checkboxAutoQueue").Checked = true;
            Ui.Get<TextBox>(form, "textboxAutoQueueFolder").Text = watch;
            Ui.Get<TextBox>(form, "textboxAutoQueueDelay").Text = "5";
            form.Close();

            form = ConverterTests.Start("Zune_1G");
            Ui.Get<CheckBox>(form, "checkboxLogging").Checked = true;
            Timer timer = Ui.Get<Timer>(form, "autoQueueTimer");
            Assert.True(timer.Enabled);
            // The delay is in minutes: 5 gives 5 × 60 × 1000 = 300000 ms.
            Assert.Equal(5 * 60 * 1000, timer.Interval);
            // aqt_control is called with the timer as sender, so one tick runs at once instead of
            // after five minutes.
            Ui.Call(form, "aqt_control", timer, EventArgs.Empty);
            Assert.True(timer.Enabled);
            // Both the top-level and the subfolder video are converted, which makes two
            // conversions.
            ConvertTests.WaitForConversions(form, 2);
            string log = ConvertTests.Log(form);
            Assert.Contains("* Automated Queue Tick *", log);
            Assert.Contains("top.avi", log);
            Assert.Contains("nested.avi", log);
            // A watch folder that is gone for a while: the timer keeps ticking.
            Ui.Get<TextBox>(form, "textboxAutoQueueFolder").Text = Path.Combine(watch, "gone");
            Ui.Call(form, "aqt_control", timer, EventArgs.Empty);
            Assert.True(timer.Enabled);
            form.Close();
        }

        [Fact]
        public void HideToTrayOnMinimiseAndExitFromTheTray()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = ConverterTests.Start("Zune_1G");
            NotifyIcon tray = Ui.Get<NotifyIcon>(form, "_notifyIcon");
            // The tray menu's first item is built from the window title.
            Assert.Equal("Open Zalnetra Zune Converter", Ui.Get<ContextMenuStrip>(form, "contextMenuNotify").Items[0].Text);
            Ui.Get<CheckBox>(form, "checkboxHideToTray").Checked = true;
            // With hide-to-tray on, minimising hides the window and shows the tray icon.
            form.WindowState = FormWindowState.Minimized;
            Ui.WaitFor(() => !form.Visible);
            Assert.True(tray.Visible);
            tray.ContextMenuStrip.Show(0, 0);
            Ui.Get<ToolStripMenuItem>(form, "notifyExitMenuItem").PerformClick();
            // Exit from the tray menu disposes the form rather than only hiding it.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SettingsAreSavedOnCloseAndLoadedOnTheNextStart()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = ConverterTests.Start("Zune_1G");
            string[] folders = { "textBoxOutputFolder", "textBoxDeviceFolder", "textBoxDownloadFolder", "textboxAutoQueueFolder" };
            foreach (string folder in folders)
            {
                // The folder paths need not exist; only their text is saved and restored.
                Ui.Get<TextBox>(form, folder).Text = "/tmp/" + folder;
            }
            Ui.Get<ComboBox>(form, "comboBoxPriority").SelectedItem = "High";
            Ui.Get<TextBox>(form, "textBoxVideoNumber").Text = "42";
            Ui.Get<TextBox>(form, "textboxAutoQueueDelay").Text = "7";
            Ui.Get<ComboBox>(form, "comboBoxSteps").SelectedItem = "Skip Step 2";
            Ui.Get<ComboBox>(form, "comboBoxWizardMode").SelectedItem = "Power";
            foreach (string option in new[] { "checkboxAutoItunesAdd", "checkboxAutoConvert", "checkboxAutoQueue", "checkboxShowDetails", "checkboxHideToTray" })
            {
                Ui.Get<CheckBox>(form, option).Checked = true;
            }
            Ui.Get<Panel>(form, "panelTitleColumn").Width = 321;
            // Left 30, top 20, width 910, height 660. The same rectangle must come back on the
            // next start.
            form.SetBounds(30, 20, 910, 660);
            form.Close();

            form = ConverterTests.Start("Zune_1G");
            foreach (string folder in folders)
            {
                Assert.Equal("/tmp/" + folder, Ui.Get<TextBox>(form, folder).Text);
            }
            Assert.Equal("High", Ui.Get<ComboBox>(form, "comboBoxPriority").Text);
            Assert.Equal("42", Ui.Get<TextBox>(form, "textBoxVideoNumber").Text);
            Assert.Equal("7", Ui.Get<TextBox>(form, "textboxAutoQueueDelay").Text);
            // The firmware label is not set in this test; its restored text is checked as well.
            Assert.Equal("3.30", Ui.Get<Label>(form, "labelFirmware").Text);
            Assert.Equal("Skip Step 2", Ui.Get<ComboBox>(form, "comboBoxSteps").Text);
            Assert.Equal("Power", Ui.Get<ComboBox>(form, "comboBoxWizardMode").Text);
            // checkAutoQueueLast is never set above, yet it must come back checked.
            foreach (string option in new[] { "checkboxAutoItunesAdd", "checkboxAutoConvert", "checkboxAutoQueue", "checkboxShowDetails", "checkAutoQueueLast", "checkboxHideToTray" })
            {
                Assert.True(Ui.Get<CheckBox>(form, option).Checked, option);
            }
            Assert.Equal(321, Ui.Get<Panel>(form, "panelTitleColumn").Width);
            Assert.Equal(new Rectangle(30, 20, 910, 660), form.Bounds);
            // Program.xml stores Top before Left on the next line with six spaces of indent.
            // Removing "\r" lets the check match Windows line endings too.
            Assert.Contains("<Top>20</Top>\n      <Left>30</Left>", File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "EvteNor", "VideoConverterApp5", "Settings", "Program.xml")).Replace("\r", ""));
            form.Close();
        }

        [Fact]
        public void ConsoleLogsConversionsWithBoldAndErrorLinesAndClears()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConversionController engine;
            ConverterForm form = ConvertTests.Open("Zune_1G", out engine);
            RichTextBox log = Ui.Get<RichTextBox>(form, "richtextboxLogger");
            // Puts the option -bogus into the VideoWizard profile so that ffmpeg rejects it and
            // the log gets an error line.
            ConvertTests.ChangeProfile(engine, DeviceCatalog.DisplayNameFromCode("Zune_1G"), "VideoWizard", 26, "-bogus");
            // The profile chosen on the Convert tab is the one "Open and Convert" uses.
            ComboBox profile = Ui.Get<ComboBox>(form, "comboBoxTarget");
            profile.SelectedItem = "VideoWizard";
            // SelectionChangeCommitted fires only on user picks, not when SelectedItem is set in
            // code. It is raised here so that "Open and Convert" takes this profile.
            Ui.Call(profile, "OnSelectionChangeCommitted", EventArgs.Empty);
            engine.OpenSingleFile(ConvertTests.Video("flows", 2));
            ConvertTests.WaitForConversions(form, 1);
            // The first eight characters of the "Starting Conversion" line are selected to read
            // their font, which must be bold.
            log.Select(log.Text.IndexOf("Starting Conversion"), 8);
            Assert.True(log.SelectionFont.Bold);
            // The last occurrence of ffmpeg's error line is checked, and it must be red.
            int error = log.Text.LastIndexOf("Unrecognized option 'bogus'.");
            log.Select(error, 8);
            Assert.Equal(Color.Red, log.SelectionColor);
            Assert.Contains("EXEC: ", log.Text);
            Show(form, "tabConsole");
            Ui.Get<Button>(form, "buttonClearLog").PerformClick();
            Assert.Equal("", log.Text);
            // With logging off, a further conversion leaves the cleared log empty.
            Ui.Get<CheckBox>(form, "checkboxLogging").Checked = false;
            engine.OpenSingleFile(ConvertTests.Video("flows", 2));
            ConvertTests.WaitForConversions(form, 0);
            Assert.Equal("", log.Text);
            form.Close();
        }

        [Fact]
        public void FolderButtonsFillTheirFieldsFromTheFolderPicker()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = ConverterTests.Start("Zune_1G");
            Show(form, "tabSettings");
            // Each picker answer is expected to be the Desktop folder under HOME.
            string desktop = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Desktop");
            foreach (string[] pair in new[] { new[] { "buttonBrowseOutput", "textBoxOutputFolder" }, new[] { "buttonBrowseDevice", "textBoxDeviceFolder" }, new[] { "buttonBrowseDownload", "textBoxDownloadFolder" }, new[] { "buttonBrowseWatch", "textboxAutoQueueFolder" } })
            {
                // The picker is answered OK before each browse click, and the matching field then
                // holds the Desktop path.
                Ui.AnswerDialog("OK");
                Ui.Get<Button>(form, pair[0]).PerformClick();
                Assert.Equal(desktop, Ui.Get<TextBox>(form, pair[1]).Text);
            }
            // Chosen folders apply at once: the settings hold them.
            string settings = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "EvteNor", "VideoConverterApp5", "Settings", "Program.xml"));
            // Splitting on ">path<" gives one more piece than there are occurrences. For example,
            // "a>d<b>d<c" gives 3 pieces, meaning 2 occurrences, so 4 here means all four folder
            // settings hold the path.
            Assert.Equal(4, settings.Split(new[] { ">" + desktop + "<" }, StringSplitOptions.None).Length - 1);
            form.Close();
        }
    }
}
