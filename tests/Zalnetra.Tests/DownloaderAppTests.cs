/*
 * End-to-end UI tests that drive the downloader's main form through xUnit. Each test installs the
 * app, starts the form, acts on controls fetched by name, and asserts on several things: control
 * state, the address of the embedded Gecko browser, the settings XML, and files in the download
 * folder. Most tests start through StartAgain, which runs a first-run instance and closes it so
 * the device choice is already saved. Download builds on SelectStream, which opens a watch page
 * and presses the select button. Download then presses the format button and returns the one new
 * list row. The settings file and the download folder persist across restarts, so tests close one
 * form before starting the next to check what was saved.
 */
extern alias downloader;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Skybound.Gecko;
using Xunit;
using DownloaderForm = downloader::Zalnetra.MainForm;

namespace Zalnetra.Tests
{
    public class DownloaderAppTests
    {
        /// <summary>
        /// The settings XML under XDG_CONFIG_HOME is read straight from disk so tests can check
        /// what the app persisted; if the variable is unset, Path.Combine receives null and throws.
        /// </summary>
        private static string SettingsCopy
        {
            get { return Path.Combine(System.Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "Torneto", "DownloaderApp2", "Settings", "Program.xml"); }
        }

        /// <summary>
        /// Builds the form with the given command-line arguments and shows it without waiting, so
        /// callers must wait for a page themselves; with no arguments, args is an empty array.
        /// </summary>
        private static DownloaderForm Start(params string[] args)
        {
            DownloaderForm form = new DownloaderForm(args);
            form.Show();
            return form;
        }

        /// <summary>
        /// The base address of the app's server pages; tests append site and page paths to it, such
        /// as the set-device page.
        /// </summary>
        private const string Server = "http://www.video-tools.example/software/downloader2/";

        /// <summary>
        /// "webHome" is the visible browser; SelectStream and the stream test pass "webHidden" to
        /// read the lookup page loaded behind the scenes.
        /// </summary>
        private static GeckoWebBrowser Web(DownloaderForm form, string name = "webHome")
        {
            return Ui.Get<GeckoWebBrowser>(form, name);
        }

        /// <summary>
        /// The match is a substring test on the whole address, so a fragment like "pickdevice.php"
        /// matches whatever query string the app adds.
        /// </summary>
        private static void WaitForPage(DownloaderForm form, string address)
        {
            GeckoWebBrowser web = Web(form);
            Ui.WaitFor(() => web.Url.ToString().Contains(address));
        }

        // Starts after the first run, with the device already picked.
        private static DownloaderForm StartAgain(params string[] args)
        {
            // The first start has no arguments and must reach the pick-device page; closing it is
            // what leaves the saved settings marked as past the first run.
            DownloaderForm first = Start();
            WaitForPage(first, "pickdevice.php");
            first.Close();
            // Only this second start receives args, so options such as "-Dailymotion" apply to the
            // form that is returned, which opens on the start page.
            DownloaderForm form = Start(args);
            WaitForPage(form, "/start/index.php");
            return form;
        }

        /// <summary>
        /// Navigates the visible browser and returns once the requested page is actually shown.
        /// </summary>
        private static void Open(DownloaderForm form, string address)
        {
            GeckoWebBrowser web = Web(form);
            web.Navigate(address);
            // Comparing as Uri values tolerates differences in how the same address is written,
            // and requiring a non-empty title keeps a page whose address changed but whose content
            // has not loaded from counting.
            Ui.WaitFor(() => web.Url == new System.Uri(address) && web.DocumentTitle != "");
        }

        [Fact]
        public void FirstStartReadsTheSettingsDetectsTheSitesAndOpensThePickDevicePage()
        {
            string user = Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = Start();
            try
            {
                GeckoWebBrowser web = Ui.Get<GeckoWebBrowser>(form, "webHome");
                // Only the path is checked here; the full address, with its version and default
                // device query, is asserted below.
                Ui.WaitFor(() => web.Url.AbsolutePath.EndsWith("/firstrun/pickdevice.php"));
                Assert.Equal("YouTube Downloader App", form.Text);
                // At the shipped default size the steps' buttons are in view.
                Button select = Ui.Get<Button>(form, "cmdHS1Url");
                // The button's rectangle is taken to screen coordinates and back into the form's
                // client space, so the containment test compares both rectangles in the same
                // coordinates.
                Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(select.RectangleToScreen(select.ClientRectangle))));
                Assert.Equal("http://www.video-tools.example/software/downloader2/youtube/firstrun/pickdevice.php?version=3.00&device=ipod_5g", web.Url.ToString());
                // Home stays disabled until a device is picked;
                // PickingADeviceSavesItForTheNextStart shows it turning on after the set-device
                // page.
                Assert.False(Ui.Get<ToolStripButton>(form, "tsbHHome").Enabled);
                // With every site's icon present the flags read 31; the next test removes one icon
                // and expects 27.
                Assert.Equal(31, Ui.Get<downloader::Zalnetra.Core.FormBridge>(form, "configObj").GetSiteFlags());
                Ui.WaitFor(() => web.Visible);
                // The flag is already written while this first form is still open, which is why
                // StartAgain can close it and start straight onto the start page.
                Assert.Contains("<FirstRun>false</FirstRun>", File.ReadAllText(SettingsCopy));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ASiteWithoutItsIconIsNeitherRecognisedNorOffered()
        {
            // Copies the whole build output tree into a fresh folder; cutting the source root's
            // length off each path keeps the relative layout, and the directory is created first
            // for nested files.
            string copy = AddToItunesTests.NewFolder();
            foreach (string file in Directory.GetFiles(Path.Combine(Ui.Root, "001_Zalnetra", "bin", "Debug"), "*", SearchOption.AllDirectories))
            {
                string target = copy + file.Substring(Path.Combine(Ui.Root, "001_Zalnetra", "bin", "Debug").Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // Deleting this one icon is the only difference from a normal install.
            File.Delete(Path.Combine(copy, "Icons", "Veoh.ico"));
            Ui.Install(copy, "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            Assert.Equal(27, Ui.Get<downloader::Zalnetra.Core.FormBridge>(form, "configObj").GetSiteFlags());
            Open(form, "http://www.veoh.com/videos/n1");
            // White rather than green means the site's watch address is not recognised, and
            // pressing select then leads to the address error page.
            Assert.Equal(System.Drawing.Color.White, Ui.Get<TextBox>(form, "txtHS1Url").BackColor);
            Ui.Get<Button>(form, "cmdHS1Url").PerformClick();
            WaitForPage(form, "/stream/urlerror.php");
            form.Close();
        }

        [Fact]
        public void PickingADeviceSavesItForTheNextStart()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = Start();
            WaitForPage(form, "pickdevice.php");
            // Opening the set-device page in the app's browser is what stores the device; the Home
            // button turns on at once.
            Open(form, Server + "youtube/firstrun/setdevice.php?device=iphone_3g");
            Assert.True(Ui.Get<ToolStripButton>(form, "tsbHHome").Enabled);
            form.Close();

            // A plain Start is used because the first run is over; the saved device then appears
            // in the start page's query instead of the default.
            form = Start();
            WaitForPage(form, "/start/index.php");
            Assert.EndsWith("/youtube/start/index.php?version=3.00&device=iphone_3g", Web(form).Url.ToString());
            form.Close();
        }

        [Fact]
        public void CommandLineSetsTheTitlesAndTheSiteOfTheServerAddresses()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            // One argument drives the window title, the tray text, the tray menu's first item and
            // the site segment of every server address, including the help page.
            DownloaderForm form = StartAgain("-Dailymotion");
            Assert.Equal("Dailymotion Downloader App", form.Text);
            Assert.Equal("Dailymotion Downloader App", Ui.Get<NotifyIcon>(form, "trayIcon").Text);
            Assert.Equal("Open Dailymotion Downloader App", Ui.Get<ContextMenuStrip>(form, "trayMenu").Items[0].Text);
            Assert.Contains("/downloader2/dailymotion/start/index.php", Web(form).Url.ToString());
            Ui.Get<ToolStripButton>(form, "tsbHelp").PerformClick();
            WaitForPage(form, "/downloader2/dailymotion/help/index.php");
            form.Close();
        }

        [Fact]
        public void BrowsingWithTheUrlBoxAndTheToolbar()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            GeckoWebBrowser web = Web(form);
            TextBox url = Ui.Get<TextBox>(form, "txtHS1Url");
            url.Text = "http://www.metacafe.com/watch/m1/";
            // Setting Text raises no key event, so the key handler is invoked directly with Return
            // as the key character to submit the address.
            Ui.Call(form, "txtHS1Url_KeyPress", url, new KeyPressEventArgs((char)Keys.Return));
            Ui.WaitFor(() => web.DocumentTitle == "Clip m1 - Video");

            Ui.Get<ToolStripButton>(form, "tsbHBack").PerformClick();
            WaitForPage(form, "/start/index.php");
            Ui.Get<ToolStripButton>(form, "tsbHForward").PerformClick();
            WaitForPage(form, "metacafe.com/watch/m1/");
            // Reload keeps the same address, so the test holds the current document object and
            // waits for a different one to prove the page was loaded again.
            GeckoDocument shown = web.Document;
            Ui.Get<ToolStripButton>(form, "tsbHReload").PerformClick();
            Ui.WaitFor(() => web.Document != shown);
            Ui.Get<ToolStripButton>(form, "tsbHHome").PerformClick();
            WaitForPage(form, "/start/index.php");

            // Only the redirect's final address is waited for, showing the app follows navigation
            // through an intermediate page.
            web.Navigate("http://www.video-tools.example/redirect.php?to=http://www.veoh.com/watch/v9");
            WaitForPage(form, "veoh.com/watch/v9");
            form.Close();
        }

        [Fact]
        public void UrlBoxTurnsGreenForAWatchAddressOfAnEnabledSite()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            TextBox url = Ui.Get<TextBox>(form, "txtHS1Url");
            // One recognised watch address per enabled site: the box must mirror the address and
            // turn green, while a site's plain home page stays white.
            foreach (string watch in new[] { "http://www.youtube.com/watch?v=g1", "http://vids.myspace.com/index.cfm?fuseaction=vids.individual&videoid=g2", "http://www.veoh.com/videos/g3", "http://www.dailymotion.com/video/g4", "http://www.metacafe.com/watch/g5/" })
            {
                Open(form, watch);
                Assert.Equal(watch, url.Text);
                Assert.Equal(System.Drawing.Color.LightGreen, url.BackColor);
            }
            Open(form, "http://www.youtube.com/");
            Assert.Equal(System.Drawing.Color.White, url.BackColor);
            form.Close();
        }

        [Fact]
        public void SelectStreamOnAWatchPageOfEachSite()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            GeckoWebBrowser hidden = Web(form, "webHidden");
            // Each row holds the site key, the address opened, the address expected inside the
            // lookup page's query, and whether MP4 is preselected; the second site's address is
            // expected percent-encoded and the third's "watch" path is expected as "videos".
            string[][] sites =
            {
                new[] { "youtube", "http://www.youtube.com/watch?v=s1", "http://www.youtube.com/watch?v=s1", "True" },
                new[] { "myspace", "http://vids.myspace.com/index.cfm?fuseaction=vids.individual&videoid=s2", "http%3A%2F%2Fvids.myspace.com%2Findex.cfm%3Ffuseaction%3Dvids.individual%26videoid%3Ds2", "False" },
                new[] { "veoh", "http://www.veoh.com/watch/s3", "http://www.veoh.com/videos/s3", "False" },
                new[] { "dailymotion", "http://www.dailymotion.com/video/s4", "http://www.dailymotion.com/video/s4", "True" },
                new[] { "metacafe", "http://www.metacafe.com/watch/s5/", "http://www.metacafe.com/watch/s5/", "False" },
            };
            for (int i = 0; i < sites.Length; i++)
            {
                Open(form, sites[i][1]);
                Ui.Get<Button>(form, "cmdHS1Url").PerformClick();
                // The check page's query carries the site key and the saved device, so a wrong
                // site match fails this wait.
                WaitForPage(form, "/stream/check.php?site=" + sites[i][0] + "&device=ipod_5g");
                // Clip numbers run from 1, so i + 1 pairs index 0 with "s1".
                Assert.Equal("Clip s" + (i + 1), Ui.Get<TextBox>(form, "txtHS3Title").Text);
                Assert.Equal(sites[i][3] == "True", Ui.Get<RadioButton>(form, "radHS4Mp4").Checked);
                Ui.WaitFor(() => hidden.DocumentTitle.StartsWith("KeepVid"));
                // OriginalString keeps the percent-encoding exactly as requested, which
                // Uri.ToString could unescape.
                Assert.Equal("http://keepvid.com/?url=" + sites[i][2], hidden.Url.OriginalString);
            }
            // A page that is not a watch page sends select to the address error page instead of
            // the check page.
            Open(form, "http://www.youtube.com/");
            Ui.Get<Button>(form, "cmdHS1Url").PerformClick();
            WaitForPage(form, "/stream/urlerror.php?device=ipod_5g");
            form.Close();
        }

        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, and the first 8 follow the mark, for
        /// example "slow" + "3f9a0c12"; fresh ids keep file names distinct, since a repeated name
        /// ends in "File Already Exists".
        /// </summary>
        private static string NewId(string mark)
        {
            return mark + System.Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static void SelectStream(DownloaderForm form, string watch)
        {
            Ui.Get<ToolStripButton>(form, "tsbHome").PerformClick();
            Open(form, watch);
            GeckoWebBrowser hidden = Web(form, "webHidden");
            // The previous lookup page's title would satisfy the wait at once, so the wait also
            // requires the hidden browser to hold a different document.
            GeckoDocument before = hidden.Document;
            Ui.Get<Button>(form, "cmdHS1Url").PerformClick();
            Ui.WaitFor(() => hidden.Document != before && hidden.DocumentTitle.StartsWith("KeepVid"));
        }

        private static ListViewItem Download(DownloaderForm form, string watch)
        {
            SelectStream(form, watch);
            ListView list = Ui.Get<ListView>(form, "lvDownloads");
            // The count is read before pressing so the new row is at index count, and the
            // assertion checks that exactly one row was added.
            int count = list.Items.Count;
            Ui.Get<Button>(form, "cmdHS4Format").PerformClick();
            Assert.Equal(count + 1, list.Items.Count);
            return list.Items[count];
        }

        /// <summary>
        /// Presses the downloads toolbar button before pressing the named button.
        /// </summary>
        private static void Click(DownloaderForm form, string button)
        {
            Ui.Get<ToolStripButton>(form, "tsbDownloads").PerformClick();
            Ui.Get<Button>(form, button).PerformClick();
        }

        [Fact]
        public void DownloadsTheChosenFormatWithItsProgressIntoTheDownloadFolder()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            // The folder chosen in step 2 is the one the next download is written to, without a restart.
            string folder = Directory.CreateDirectory(Path.Combine(System.Environment.GetEnvironmentVariable("HOME"), "Desktop")).FullName;
            // The answer is set before the handler runs, since the handler opens the folder dialog
            // itself.
            Ui.AnswerDialog("OK");
            Ui.Call(form, "cmdHS2Folder_Click", form, System.EventArgs.Empty);
            Assert.Equal(folder, Ui.Get<TextBox>(form, "txtHS2Folder").Text);
            string id = NewId("slow");
            ListViewItem row = Download(form, "http://www.youtube.com/watch?v=" + id);
            // The download page's sites value matches the 31 flags read on first start.
            WaitForPage(form, "/stream/download.php?sites=31&device=ipod_5g");
            Assert.Equal("Clip " + id + ".mp4", row.Text);
            // Columns as read here: 1 total size, 2 amount in KB, 3 status, 4 percent, 5 rate, 6
            // elapsed or remaining time as hh:mm:ss.
            Ui.WaitFor(() => row.SubItems[3].Text == "Downloading...");
            string size = row.SubItems[1].Text;
            Assert.Matches(@"^[\d,]+\.\d KB$", row.SubItems[2].Text);
            Assert.Matches(@"^\d+%$", row.SubItems[4].Text);
            Assert.Matches(@"^[\d,]+\.\d\d KB/s$", row.SubItems[5].Text);
            Assert.Matches(@"^\d\d:\d\d:\d\d$", row.SubItems[6].Text);
            Ui.WaitFor(() => row.SubItems[3].Text == "Download Complete", 30);
            Assert.Equal("100%", row.SubItems[4].Text);
            // Size text is bytes divided by 1000, not 1024, formatted "#,###,##0.0" with " KB";
            // 1,234,567 bytes gives "1,234.6 KB".
            Assert.Equal(size, (new FileInfo(Path.Combine(folder, row.Text)).Length / 1000.0).ToString("#,###,##0.0") + " KB");

            id = NewId("f");
            row = Download(form, "http://www.metacafe.com/watch/" + id + "/");
            Ui.WaitFor(() => row.SubItems[3].Text == "Download Complete");
            Assert.Equal("Clip " + id + ".flv", row.Text);
            // The saved .flv file must start with the FLV signature, showing the chosen format's
            // stream was written.
            Assert.StartsWith("FLV", File.ReadAllText(Path.Combine(folder, row.Text)));

            // A lookup page with more than five links, and a title with characters a file name can't hold.
            id = NewId("formats");
            // The watch address ends in "/?x" and the file is "Clip <id>x.mp4", so the "/" and "?"
            // are dropped from the title when naming the file.
            row = Download(form, "http://www.youtube.com/watch?v=" + id + "/?x");
            Ui.WaitFor(() => row.SubItems[3].Text == "Download Complete");
            Assert.Equal("Clip " + id + "x.mp4", row.Text);
            form.Close();
        }

        [Fact]
        public void DownloadErrorsGoToTheirPagesOrTheRow()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            // Calling the format handler before any stream is selected leads to the link-site
            // error page.
            Ui.Call(form, "cmdHS4Format_Click", form, System.EventArgs.Empty);
            WaitForPage(form, "/stream/linksiteerror.php?device=ipod_5g");

            SelectStream(form, "http://www.youtube.com/watch?v=" + NewId("nomp4"));
            Ui.Get<Button>(form, "cmdHS4Format").PerformClick();
            WaitForPage(form, "/stream/downloaderror.php?errornum=3&device=ipod_5g");

            SelectStream(form, "http://www.youtube.com/watch?v=" + NewId("noflv"));
            // Choosing FLV before pressing the format button gives a different error number from
            // the MP4 case above.
            Ui.Get<RadioButton>(form, "radHS4Flv").Checked = true;
            Ui.Get<Button>(form, "cmdHS4Format").PerformClick();
            WaitForPage(form, "/stream/downloaderror.php?errornum=2&device=ipod_5g");

            ListViewItem row = Download(form, "http://www.youtube.com/watch?v=" + NewId("gone"));
            Ui.WaitFor(() => row.SubItems[3].Text == "File Not Found (404)");
            // A failed request leaves the size column empty.
            Assert.Equal("", row.SubItems[1].Text);

            string twice = "http://www.youtube.com/watch?v=" + NewId("t");
            row = Download(form, twice);
            Ui.WaitFor(() => row.SubItems[3].Text == "Download Complete");
            // The same watch address yields the same file name, so the second row stops with "File
            // Already Exists".
            row = Download(form, twice);
            Ui.WaitFor(() => row.SubItems[3].Text == "File Already Exists");

            // An address that isn't a web address fails in its row; a file over 2 GB shows its size, and
            // cut off before its end it fails and its part is deleted.
            downloader::Zalnetra.Core.FormBridge config = Ui.Get<downloader::Zalnetra.Core.FormBridge>(form, "configObj");
            ListView rows = Ui.Get<ListView>(form, "lvDownloads");
            // StartDownload takes an address and file name directly, skipping the pages; "nowhere"
            // is not a web address, so the new last row fails.
            config.StartDownload("nowhere", NewId("n") + ".flv");
            Ui.WaitFor(() => rows.Items[rows.Items.Count - 1].SubItems[3].Text == "Unknown Download Error");
            string big = NewId("b") + ".flv";
            config.StartDownload(Ui.Serve("Content-Length: 3000000000", 30000), big);
            row = rows.Items[rows.Items.Count - 1];
            Ui.WaitFor(() => row.SubItems[3].Text == "Downloading...");
            // 3,000,000,000 is above int.MaxValue (2,147,483,647), yet the size shows in full:
            // 3,000,000,000 / 1000 = "3,000,000.0 KB".
            Assert.Equal("3,000,000.0 KB", row.SubItems[1].Text);
            Ui.WaitFor(() => row.SubItems[3].Text == "Unknown Download Error");
            // After the cut-off, no partial file remains in the download folder.
            Assert.False(File.Exists(Path.Combine(Ui.Get<TextBox>(form, "txtHS2Folder").Text, big)));
            form.Close();
        }

        [Fact]
        public void CancelRemoveAndRemoveAllDownloads()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            string folder = Ui.Get<TextBox>(form, "txtHS2Folder").Text;
            ListViewItem slow = Download(form, "http://www.youtube.com/watch?v=" + NewId("slow"));
            Ui.WaitFor(() => slow.SubItems[3].Text == "Downloading...");
            string file = Path.Combine(folder, slow.Text);
            Assert.True(File.Exists(file));
            slow.Selected = true;
            Click(form, "cmdDCancel");
            // The status changes as soon as Cancel is pressed, while clearing the size and
            // deleting the partial file happen later, hence the wait.
            Assert.Equal("Cancelled", slow.SubItems[3].Text);
            Ui.WaitFor(() => slow.SubItems[1].Text == "" && !File.Exists(file));

            ListViewItem done = Download(form, "http://www.youtube.com/watch?v=" + NewId("r"));
            ListViewItem other = Download(form, "http://www.youtube.com/watch?v=" + NewId("r"));
            Ui.WaitFor(() => done.SubItems[3].Text == "Download Complete" && other.SubItems[3].Text == "Download Complete");
            ListView list = Ui.Get<ListView>(form, "lvDownloads");
            // The cancelled row is still listed and is selected again, so Remove takes only that
            // row and leaves the two finished rows in order.
            slow.Selected = true;
            Click(form, "cmdDRemove");
            Assert.Equal(new[] { done, other }, list.Items.Cast<ListViewItem>());
            Click(form, "cmdDRemoveAll");
            Assert.Empty(list.Items);
            form.Close();
        }

        [Fact]
        public void CompletedMp4IsAddedToItunesWhenTheSettingIsOn()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            // The box's state when Download is pressed decides, without a restart.
            string folder = Ui.Get<TextBox>(form, "txtHS2Folder").Text;
            ListViewItem left = Download(form, "http://www.dailymotion.com/video/" + NewId("i"));
            Ui.WaitFor(() => left.SubItems[3].Text == "Download Complete");
            // The box is turned on only after the first download completes, so only the second
            // file may appear in the library file.
            Ui.Get<CheckBox>(form, "chkHS4Itunes").Checked = true;
            ListViewItem row = Download(form, "http://www.dailymotion.com/video/" + NewId("i"));
            string library = Path.Combine(System.Environment.GetEnvironmentVariable("HOME"), "Music", "iTunes", "iTunes Library.txt");
            Ui.WaitFor(() => File.Exists(library) && File.ReadAllText(library).Contains(Path.Combine(folder, row.Text)));
            Assert.DoesNotContain(Path.Combine(folder, left.Text), File.ReadAllText(library));
            form.Close();
        }

        [Fact]
        public void ConsoleRecordsWhenEnabledCopiesAndClears()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            RichTextBox log = Ui.Get<RichTextBox>(form, "rtbCLog");
            // Before the console is enabled, appended lines leave the log empty.
            form.AppendConsoleLine("not recorded");
            Assert.Equal("", log.Text);
            Ui.Get<TabControl>(form, "tabMain").SelectedTab = Ui.Get<TabPage>(form, "tabConsole");
            Ui.Get<CheckBox>(form, "chkCEnable").Checked = true;
            form.AppendConsoleLine("frame= 10");
            form.AppendBoldLine("recorded");
            Ui.Get<Button>(form, "cmdCCopy").PerformClick();
            // With recording on, the copied text holds the bold line but not the "frame=" line.
            Assert.Equal("recorded" + System.Environment.NewLine, Clipboard.GetText());
            Ui.Get<Button>(form, "cmdCClear").PerformClick();
            Assert.Equal("", log.Text);
            form.Close();
        }

        [Fact]
        public void HideToTrayOnMinimiseAndExitFromTheTray()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            NotifyIcon tray = Ui.Get<NotifyIcon>(form, "trayIcon");
            // Turning hide-to-tray on is required for minimising to hide the form and show the
            // tray icon.
            Ui.Get<ToolStripMenuItem>(form, "onToolStripMenuItem").PerformClick();
            form.WindowState = FormWindowState.Minimized;
            Ui.WaitFor(() => !form.Visible);
            Assert.True(tray.Visible);
            // The tray menu is shown before its Exit item is clicked; exiting disposes the form.
            tray.ContextMenuStrip.Show(0, 0);
            Ui.Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SettingsAreSavedOnCloseAndLoadedOnTheNextStart()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            string folder = AddToItunesTests.NewFolder();
            // Bounds, tray option, folder and check box are all changed before Close, which is
            // when they are saved.
            form.SetBounds(40, 30, 900, 640);
            Ui.Get<ToolStripMenuItem>(form, "onToolStripMenuItem").PerformClick();
            Ui.Get<TextBox>(form, "txtHS2Folder").Text = folder;
            Ui.Get<CheckBox>(form, "chkHS4Itunes").Checked = true;
            form.Close();

            // A plain Start suffices because the first run is already over, so the saved values
            // can be checked on the new form.
            form = Start();
            Assert.Equal(new System.Drawing.Rectangle(40, 30, 900, 640), form.Bounds);
            Assert.Equal("Hide to Tray: On", Ui.Get<ToolStripDropDownButton>(form, "tsddbTray").Text);
            Assert.Equal(folder, Ui.Get<TextBox>(form, "txtHS2Folder").Text);
            Assert.True(Ui.Get<CheckBox>(form, "chkHS4Itunes").Checked);
            form.Close();
        }

        [Fact]
        public void BrowseChoosesTheDownloadFolderOrKeepsItWhenCancelled()
        {
            Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = StartAgain();
            TextBox folder = Ui.Get<TextBox>(form, "txtHS2Folder");
            string before = folder.Text;
            // A cancelled dialog must leave the folder text unchanged.
            Ui.AnswerDialog("Cancel");
            Ui.Call(form, "cmdHS2Folder_Click", form, System.EventArgs.Empty);
            Assert.Equal(before, folder.Text);
            Ui.AnswerDialog("OK"); // with the tree's first folder, the desktop, chosen
            Ui.Call(form, "cmdHS2Folder_Click", form, System.EventArgs.Empty);
            Assert.Equal(Path.Combine(System.Environment.GetEnvironmentVariable("HOME"), "Desktop"), folder.Text);
            form.Close();
        }
    }
}
