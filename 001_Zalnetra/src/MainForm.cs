/*
 * MainForm is the window of a step-by-step video downloader. An embedded Gecko browser (webHome)
 * loads remote start, help and status pages, and the user browses to a video page in it. Select
 * Stream recognises the site by URL prefix, fills the title, and loads a lookup page in a second
 * browser (webHidden) on the Console tab. Download scrapes that page's links and passes the chosen
 * URL and file name to the FormBridge object. The public Append, Set, AddDownloadItem and
 * QueueDownloadRowUpdate methods keep the Downloads list, console, tray and window settings
 * current. Page titles in webHome act as commands, and the window title chooses which site path
 * the remote pages use.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;

using Skybound.Gecko;

namespace Zalnetra
{
    public partial class MainForm : Form
    {
        // Private Variables
        private Zalnetra.Core.FormBridge configObj;
        /// <summary>
        /// Holds the first command-line argument, or an empty string if there is none;
        /// UpdateDisplay compares it with launch flags such as "-YouTube".
        /// </summary>
        private string args;

        // Do Not Remove - Required for Form
        private delegate void UiCallback(object state);
        /// <summary>
        /// UpdateDownloadRow and AddItunesProcess both overwrite this field. Each value is used
        /// only by the Invoke call that follows it.
        /// </summary>
        private UiCallback dlg;


        // Constructor
        public MainForm(string[] args)
        {
            // Any exception during setup, including one from FormBridge, is shown as a startup
            // error rather than thrown, and the form is still constructed.
            try
            {
                // Normal on Windows Forms Startup
                InitializeComponent();
                // Must follow InitializeComponent, because it attaches handlers to webHome and
                // txtHS1Url, which are created there.
                BindEvents();

                // Required for Settings
                this.configObj = new Zalnetra.Core.FormBridge(this);
                // The bridge is given this form instance and is initialised only after every
                // control exists.
                this.configObj.Initialize();

                // Initialize our Variables
                this.args = "";

                //Check for args command line
                if (args.Length != 0)
                {
                    // Only the first argument is kept; any further ones are ignored.
                    this.args = args[0];
                }
            }
            catch (FileNotFoundException e)
            {
                // Type 0 selects the startup error text, and the "FileNotFoundException" label
                // lets OutputErrorMessage recognise a missing Program.xml.
                OutputErrorMessage(0,"FileNotFoundException",e);
            }
            catch (Exception e)
            {
                OutputErrorMessage(0,"Exception",e);
            }
        }

        // Form Load
        private void Main_Load( object sender, EventArgs e )
        {
            // Selects the Console tab, which holds webHidden, once before Home becomes the visible
            // tab.
            tabMain.SelectedTab = tabConsole;
            tabMain.SelectedTab = tabHome;
            // webHome stays hidden until DownloadWindow_TitleChanged sees the start page's
            // "Downloader App" title, then shows it and docks it to fill.
            webHome.Visible = false;
            // Passes the launch argument, which may be empty, so UpdateDisplay can choose a site
            // title and the first page to load.
            this.UpdateDisplay(this.args);
        }

        // Hook up the browser and URL box events
        public void BindEvents()
        {
            // Most browser logic runs from title changes, because the remote pages signal commands
            // through their document titles.
            webHome.DocumentTitleChanged += new EventHandler(DownloadWindow_TitleChanged);
            txtHS1Url.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtHS1Url_KeyPress);
        }

        // If we close the Window Via Alt+F4, Close Button or Exit Menu Item
        private void mainFormClosing(object sender, CancelEventArgs e)
        {
            try
            {
                // The settings are saved on every close path, including the tray Exit item, which
                // calls Close. If saving fails, the error is shown but e.Cancel is not set, so the
                // window still closes.
                SaveSettings();
            }
            catch (Exception ex)
            {
                OutputErrorMessage(1,"Exception",ex);
            }
        }

        // Hand the window's settings to the logic (on close, and for the download that follows)
        private void SaveSettings()
        {
            bool trayBool = false;
            // The tray choice exists only as this drop-down text, so "Hide to Tray: On" gives true
            // and "Hide to Tray: Off" gives false.
            if (tsddbTray.Text.EndsWith("On"))
            {
                trayBool = true;
            }
            // Passes the window bounds, tray flag, download folder and iTunes checkbox. Besides
            // closing, this also runs just before each download starts.
            this.configObj.ApplySettings(this.Top,
                this.Left,
                this.Width,
                this.Height,
                trayBool,
                txtHS2Folder.Text,
                chkHS4Itunes.Checked);
        }



        ///////////////////////////////////////////////////////
        /// WINDOWS FORM FUNCTIONS
        /////////////////////////////////////////////////////// 

        // MinForm Check to see if we should hide to tray
        private void mainFormResize(object sender, EventArgs e)
        {
            // Compares the exact menu text, so the window hides only when it is minimised and that
            // option is on. The tray icon is shown first so the window can be restored from it.
            if (tsddbTray.Text == "Hide to Tray: On" &&
                FormWindowState.Minimized == this.WindowState)
            {
                trayIcon.Visible = true;
                this.Hide();
            }
        }


        // MENU ITEM : Home
        private void tsbHome_Click(object sender, EventArgs e)
        {
            tabMain.SelectedTab = tabHome;
            // Clearing all three buttons before checking one keeps exactly one of them checked.
            UnCheckButtons();
            tsbHome.Checked = true;
        }

        // MENU ITEM : Downloads
        private void tsbDownloads_Click(object sender, EventArgs e)
        {
            tabMain.SelectedTab = tabDownloads;
            UnCheckButtons();
            tsbDownloads.Checked = true;
        }

        // MENU ITEM : Help
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            tabMain.SelectedTab = tabHome;
            UnCheckButtons();
            tsbHome.Checked = true;
            // The help page sits under the site segment from GetLinkSite and carries the version
            // query, and it opens on the Home tab.
            webHome.Navigate(@"http://www.video-tools.example/software/downloader2/" + GetLinkSite() + "/help/index.php" + GetVersionQuery());
        }

        // MENU ITEM : Hide to Tray Off
        private void offToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // mainFormResize and SaveSettings read this text back, so these strings must match the
            // ones they test.
            tsddbTray.Text = "Hide to Tray: Off";
        }

        // MENU ITEM : Hide to Tray On
        private void onToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsddbTray.Text = "Hide to Tray: On";
        }

        // Function : UNCheck All Menu Buttons
        private void UnCheckButtons()
        {
            tsbHome.Checked = false;
            tsbDownloads.Checked = false;
            tsbHelp.Checked = false;
        }

        // TILL : Donate
        private void llHDonate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opened through the shell's default handler, outside the embedded browser.
            System.Diagnostics.Process.Start("http://www.app-home.example/donate/");
        }

        /// <summary>
        /// Runs on every webHome title change. It mirrors the current address into the URL box,
        /// except for the app's own pages and about:blank, revalidates the box, and then acts on
        /// titles that the remote pages use as commands.
        /// </summary>
        private void DownloadWindow_TitleChanged(object sender, EventArgs e)
        {
            if ((!webHome.Url.ToString().StartsWith("http://www.video-tools.example")) && (webHome.Url.ToString() != "about:blank"))
            {
                txtHS1Url.Text = webHome.Url.ToString();
            }

            
            // May recolour the box and, for Dailymotion, rewrite its text to the canonical video
            // address.
            CheckTextBox();

            // Show the browser once the start page has loaded
            if (webHome.DocumentTitle == "Downloader App")
            {
                // Fires only for the start page's exact title, so the browser stays hidden while
                // first pages load.
                webHome.Visible = true;
                webHome.Dock = DockStyle.Fill;
            }
            
            //Route Pickdevice to Device 
            if (webHome.DocumentTitle == "Set Device")
            {
                // Expects the query after '?' to be "device=name". For example, "...?device=psp"
                // splits into "device" and "psp", which calls SelectDevice("psp").
                string tagName = webHome.Url.ToString();
                string[] pathParts = tagName.Split(new Char[] { '?' });
                string devPart = pathParts[1];
                string[] deviceParts = devPart.Split(new Char[] { '=' });
                if (deviceParts[0] == "device")
                {
                    configObj.SelectDevice(deviceParts[1]);

                }
                // Re-enables the Home button, which UpdateDisplay disables while the first-run
                // device picker is shown.
                tsbHHome.Enabled = true;
            }

            if (webHome.DocumentTitle.StartsWith("Redirect:"))
            {
                // "Redirect:" is nine characters long, so a title of "Redirect:abc" loads "abc"
                // inside webHome.
                string tagName = webHome.DocumentTitle.Substring(9);
                webHome.Navigate(tagName);
            }

            if (webHome.DocumentTitle.StartsWith("RedirectEx:"))
            {
                // "RedirectEx:" is eleven characters long. The remainder opens in the external
                // default browser, but only when it is http or https.
                string tagName = webHome.DocumentTitle.Substring(11);
                if (tagName.StartsWith("http://") || tagName.StartsWith("https://"))
                {
                    System.Diagnostics.Process.Start(tagName);
                }
            }
        }


        // TILL : Load URL
        private void txtHS1Url_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return && txtHS1Url.Text.StartsWith("http://"))
            {
                webHome.Navigate(txtHS1Url.Text);
            }
        }

        // ToolBar : Load Back
        private void tsbHBack_Click(object sender, EventArgs e)
        {
            webHome.GoBack();
        }

        // ToolBar : Load Forward
        private void tsbHForward_Click(object sender, EventArgs e)
        {
            webHome.GoForward();
        }

        // ToolBar : Reload Page
        private void tsbHReload_Click(object sender, EventArgs e)
        {
            // Reloads the page currently shown in webHome.
            webHome.Refresh();
        }

        // ToolBar : Back to Start Page
        private void tsbHHome_Click(object sender, EventArgs e)
        {
            // GetVersionQuery begins the query with '?' and GetDeviceQuery continues it with '&',
            // so their order matters.
            webHome.Navigate(@"http://www.video-tools.example/software/downloader2/" + GetLinkSite() + @"/start/index.php" + GetVersionQuery() + GetDeviceQuery());
        }

        //TILL : Select Site
        private void cmdHS1Url_Click(object sender, EventArgs e)
        {
            // Stays empty unless a site block below recognises the page. The blocks are
            // independent, so a later match would overwrite an earlier one.
            string sitetype = "";

            ////// YouTube ////
            if (configObj.IsSiteEnabled("youtube") == true &&
                webHome.Url.ToString().StartsWith(@"http://www.youtube.com/watch?v="))
            {
                sitetype = "youtube";
                // The title is the page title without its first ten characters. This branch leaves
                // txtHS1Url as the value mirrored in by DownloadWindow_TitleChanged.
                txtHS3Title.Text = webHome.DocumentTitle.Substring(10);
                // Both formats are offered for this site, with MP4 preselected.
                radHS4Flv.Visible = true;
                radHS4Mp4.Visible = true;
                chkHS4Itunes.Visible = true;
                radHS4Flv.Checked = false;
                radHS4Mp4.Checked = true;
            }

            /////// MySpaceTV //////////
            if (configObj.IsSiteEnabled("myspace") == true &&
                webHome.Url.ToString().StartsWith(@"http://vids.myspace.com/index.cfm?fuseaction=vids.individual"))
            {
                sitetype = "myspace";
                string todlTitle = webHome.DocumentTitle;
                string[] pathParts = todlTitle.Split(new Char[] { '-' });
                // Takes the text before the first '-' and drops its last character. For example,
                // "Clip name - Site" gives "Clip name " and then "Clip name".
                txtHS3Title.Text = pathParts[0].Substring(0, pathParts[0].Length - 1);
                radHS4Flv.Visible = true;
                radHS4Mp4.Visible = false;
                chkHS4Itunes.Visible = false;
                radHS4Flv.Checked = true;
                radHS4Mp4.Checked = false;
            }


            /////// Veoh //////////
            if (configObj.IsSiteEnabled("veoh") == true &&
                webHome.Url.ToString().StartsWith(@"http://www.veoh.com"))
            {
                // Rewrites the address to the videos path plus the segment after "watch", then
                // drops the query. For example, "/watch/v123?x=1" becomes "/videos/v123".
                string tagvname = webHome.Url.ToString();
                string[] pathParts = tagvname.Split(new Char[] { '/' });
                for (int i = 0; i < pathParts.Length; i++)
                {
                    if (pathParts[i] != null)
                    {
                        if (pathParts[i] == "watch")
                        {
                            tagvname = "http://www.veoh.com/videos/" + pathParts[i + 1];
                            break;
                        }
                    }
                }

                string[] pathPartsq = tagvname.Split(new Char[] { '?' });
                txtHS1Url.Text = pathPartsq[0];

                // The site counts as recognised only if the rewritten address has the videos form,
                // but the URL box has already been changed either way.
                if (txtHS1Url.Text.StartsWith(@"http://www.veoh.com/videos/"))
                {
                    sitetype = "veoh";
                    string todlTitle = webHome.DocumentTitle;
                    string[] pathParts2 = todlTitle.Split(new Char[] { '|' });
                    // Takes the text before the first '|' and drops its trailing character.
                    txtHS3Title.Text = pathParts2[0].Substring(0, pathParts2[0].Length - 1);
                    radHS4Flv.Visible = true;
                    radHS4Mp4.Visible = false;
                    chkHS4Itunes.Visible = false;
                    radHS4Flv.Checked = true;
                    radHS4Mp4.Checked = false;
                }
            }

            /////// Dailymotion //////////
            if (configObj.IsSiteEnabled("dailymotion") == true &&
                webHome.Url.ToString().StartsWith(@"http://www.dailymotion.com"))
            {

                // Normalises the address to /video/ followed by the next path segment, keeping
                // whatever that segment contains.
                string tagname = webHome.Url.ToString();
                string[] pathParts3 = tagname.Split(new Char[] { '/' });
                for (int i = 0; i < pathParts3.Length; i++)
                {
                    if (pathParts3[i] != null)
                    {
                        if (pathParts3[i] == "video")
                        {
                            txtHS1Url.Text = "http://www.dailymotion.com/video/" + pathParts3[i + 1];
                            break;
                        }
                    }
                }

                if (txtHS1Url.Text.StartsWith(@"http://www.dailymotion.com/video/"))
                {
                    sitetype = "dailymotion";
                    string todlTitle = webHome.DocumentTitle;
                    string[] pathParts = todlTitle.Split(new Char[] { '-' });
                    // Takes the part between the first and second '-', cuts it at the first ',',
                    // and drops the leading character. For example, "A - Clip name, tag - B" gives
                    // " Clip name" and then "Clip name".
                    string[] pathParts2 = pathParts[1].Split(new Char[] { ',' });
                    txtHS3Title.Text = pathParts2[0].Substring(1, pathParts2[0].Length - 1);
                    radHS4Flv.Visible = true;
                    radHS4Mp4.Visible = true;
                    chkHS4Itunes.Visible = true;
                    radHS4Flv.Checked = false;
                    radHS4Mp4.Checked = true;
                }
            }

            /////// Metacafe //////////
            if (configObj.IsSiteEnabled("metacafe") == true &&
                webHome.Url.ToString().StartsWith(@"http://www.metacafe.com/watch/"))
            {
                // Title extraction works the same way as the MySpace branch, and only FLV is
                // offered.
                sitetype = "metacafe";
                string todlTitle = webHome.DocumentTitle;
                string[] pathParts = todlTitle.Split(new Char[] { '-' });
                txtHS3Title.Text = pathParts[0].Substring(0, pathParts[0].Length - 1);
                radHS4Flv.Visible = true;
                radHS4Mp4.Visible = false;
                chkHS4Itunes.Visible = false;
                radHS4Flv.Checked = true;
                radHS4Mp4.Checked = false;
            }


            if (sitetype != "")
            {
                // The title is stripped of forbidden characters before it becomes a file name.
                // CreateStreamUrl then starts the lookup in webHidden, keyed on the current URL
                // box text, while webHome shows the check page and steps 2 to 4 appear.
                RemoveInvalidFileNameChars();
                CreateStreamUrl();
                webHome.Navigate(@"http://www.video-tools.example/software/downloader2/" + GetLinkSite() + @"/stream/check.php?site=" + sitetype + GetDeviceQuery());
                pnlHS2.Visible = true;
                pnlHS3.Visible = true;
                pnlHS4.Visible = true;
            }
            else
            {
                // An unrecognised page leads to the URL error page. Here the device goes in as the
                // first query parameter with '?', not through GetDeviceQuery.
                webHome.Navigate(@"http://www.video-tools.example/software/downloader2/" + GetLinkSite() + @"/stream/urlerror.php?device=" + configObj.GetDevice());
            }
        }

        //TILL : Select Download Browse
        private void cmdHS2Folder_Click(object sender, EventArgs e)
        {
            // FolderDialog returns the passed text unchanged when the dialog is cancelled, so
            // cancelling keeps the old folder.
            txtHS2Folder.Text = FolderDialog(txtHS2Folder.Text);
        }

        //TILL : Start Download for Movie
        private void cmdHS4Format_Click(object sender, EventArgs e)
        {
            // The lookup page must have loaded in webHidden, shown by a title beginning with
            // "KeepVid"; otherwise the link-site error page is shown.
            if (webHidden.DocumentTitle.StartsWith("KeepVid"))
            {

                // The error codes are: 0 for success, 1 for an exception while scraping, 2 when
                // FLV is chosen but no FLV link was found, and 3 when MP4 is chosen but no MP4
                // link was found. The number is sent to the error page.
                int checkerr = 0;
                string flvURL = "";
                string mp4URL = "";

                System.Collections.Generic.List<string> strLinks = new System.Collections.Generic.List<string>();

                try
                {
                    if (webHidden.Document != null)
                    {
                        // Collects the href of every anchor whose text contains "Download", whose
                        // href is longer than 20 characters, and which does not start with the
                        // page_out prefix.
                        GeckoElementCollection tags = webHidden.Document.GetElementsByTagName("A");
                        for (int i = 0; i < tags.Count; i++)
                        {
                            GeckoElement element = tags[i];

                            if (element != null)
                            {
                                if (element.TextContent != null && element.GetAttribute("href") != null)
                                {
                                    if (element.TextContent.Contains("Download") && element.GetAttribute("href").Length > 20)
                                    {
                                        if (!element.GetAttribute("href").StartsWith("http://keepvid.com/page_out"))
                                        {
                                            strLinks.Add(element.GetAttribute("href"));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Each link containing "mp4" or "h264" becomes the MP4 candidate and every
                    // other link becomes the FLV candidate. Later links overwrite earlier ones, so
                    // the last of each kind wins, and relative paths beginning with '/' get the
                    // lookup host prefixed.
                    foreach (string strLink in strLinks)
                    {
                        if (strLink != null)
                        {
                            if (strLink.Contains("mp4") || strLink.Contains("h264"))
                            {
                                mp4URL = strLink;
                            }
                            else
                            {
                                flvURL = strLink;
                            }
                            if (flvURL.StartsWith("http://keepvid.com/redirect?"))
                            {
                                // The redirect prefix tested above is 28 characters long, so the
                                // part after it is kept.
                                flvURL = flvURL.Substring(28, strLink.Length - 28);
                            }
                            if (flvURL.StartsWith("/"))
                            {
                                flvURL = "http://keepvid.com" + flvURL;
                            }
                            if (mp4URL.StartsWith("/"))
                            {
                                mp4URL = "http://keepvid.com" + mp4URL;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // The format checks below run afterwards and can replace this code with 2 or
                    // 3.
                    checkerr = 1;
                }

                // Only one radio button can be checked, so at most one of these two checks
                // applies.
                if (radHS4Flv.Checked == true && flvURL == "")
                {
                    checkerr = 2;
                }

                if (radHS4Mp4.Checked == true && mp4URL == "")
                {
                    checkerr = 3;
                }


                if (checkerr == 0)
                {
                    // Hands the current folder and iTunes choice to the bridge before
                    // StartDownload is called.
                    SaveSettings();
                    if (radHS4Flv.Checked == true)
                    {
                        // The file name is the cleaned title plus the extension for the chosen
                        // format.
                        configObj.StartDownload(flvURL, txtHS3Title.Text + ".flv");
                    }
                    else if (radHS4Mp4.Checked == true)
                    {
                        configObj.StartDownload(mp4URL, txtHS3Title.Text + ".mp4");
                    }

                    // Blanking webHidden removes the "KeepVid" title, so a second click without a
                    // new lookup goes to the link-site error page.
                    webHidden.Navigate("about:blank");
                    webHome.Navigate(@"http://www.video-tools.example/software/downloader2/" + GetLinkSite() + @"/stream/download.php?sites=" + configObj.GetSiteFlags() + GetDeviceQuery());
                }
                else
                {
                    webHome.Navigate(@"http://www.video-tools.example/software/downloader2/" + GetLinkSite() + @"/stream/downloaderror.php?errornum=" + checkerr + GetDeviceQuery());
                }
                // Whether the download started or failed, the wizard resets to step 1 with the
                // later steps hidden.
                txtHS1Url.BackColor = System.Drawing.Color.White;
                txtHS1Url.Text = "";
                pnlHS2.Visible = false;
                txtHS3Title.Text = "";
                pnlHS3.Visible = false;
                pnlHS4.Visible = false;
            }
            else
            {
                webHome.Navigate(@"http://www.video-tools.example/software/downloader2/" + GetLinkSite() + @"/stream/linksiteerror.php?device=" + configObj.GetDevice());
            }
        }

        
        
        // Open Download
        private void cmdPlay_Click(object sender, EventArgs e)
        {
            // The sub-item columns are 0 Name, 1 Size, 2 Downloaded, 3 Progress, 4 Done, 5 Speed
            // and 6 ETA. Opening needs exactly one selected row whose Done column reads "100%".
            if (lvDownloads.Items.Count == 0)
            {
                return;
            }

            if (lvDownloads.SelectedItems.Count == 1)
            {
                if (lvDownloads.SelectedItems[0].SubItems[4].Text == "100%")
                {
                    Process oProc = new Process();
                    // Passes the Name column as the file name, with the download folder as the
                    // working directory.
                    oProc.StartInfo.FileName = lvDownloads.SelectedItems[0].SubItems[0].Text;
                    oProc.StartInfo.WorkingDirectory = txtHS2Folder.Text;
                    try
                    {
                        oProc.Start();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("The file could not be opened: " + ex.Message, "Cannot Open File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // Disposed whether or not the start succeeded.
                    oProc.Dispose();
                }
                else
                {
                    MessageBox.Show("The selected file is still being downloaded.", "Cannot Open File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                
            }
        }

        // Remove Download
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            if (lvDownloads.Items.Count == 0)
            {
                return;
            }

            if (lvDownloads.SelectedItems.Count == 1)
            {
                // A row can be removed when Done is "100%", when Progress is anything but
                // "Downloading..." (for example "Cancelled"), or when Done is empty.
                if (lvDownloads.SelectedItems[0].SubItems[4].Text == "100%" || lvDownloads.SelectedItems[0].SubItems[3].Text != "Downloading..." || lvDownloads.SelectedItems[0].SubItems[4].Text == "")
                {
                    try
                    {
                        // The index is read before removal and passed to RemoveDownload, so the
                        // list and the bridge drop the same position and stay aligned.
                        int index = lvDownloads.SelectedItems[0].Index;
                        lvDownloads.Items.Remove(lvDownloads.SelectedItems[0]);
                        configObj.RemoveDownload(index);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("The file could not be removed from the list. Please try re-selecting it and performing the operation again.", "Cannot Remove File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Repaints the list after a successful removal.
                    lvDownloads.Invalidate();
                    return;
                }
                MessageBox.Show("Download must be complete before removing a file from the list.", "Cannot Remove File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // Cancel Download
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            if (lvDownloads.Items.Count == 0)
            {
                return;
            }

            if (lvDownloads.SelectedItems.Count == 1)
            {
                // Completed rows cannot be cancelled.
                if (lvDownloads.SelectedItems[0].SubItems[4].Text == "100%")
                {
                    MessageBox.Show("File has already completed downloading.", "Zalnetra", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                int index = lvDownloads.SelectedItems[0].Index;
                // Setting Progress to "Cancelled" also makes the row removable by the Remove
                // buttons.
                lvDownloads.SelectedItems[0].SubItems[3].Text = "Cancelled";
                configObj.CancelDownload(index);
            }
        }

        // Open Folder
        private void cmdOpenF_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the folder through the shell; a failure, for example when no folder is set
                // yet, is shown in a message.
                System.Diagnostics.Process.Start(txtHS2Folder.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("The folder could not be opened: " + ex.Message, "Cannot Open Folder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // Remove All Downloads
        private void cmdRemoveA_Click(object sender, EventArgs e)
        {
            int count = lvDownloads.Items.Count;
            if (count == 0)
            {
                return;
            }

            // Walks backwards so that removing row i never shifts rows still to be visited. For
            // example, with three rows where rows 0 and 2 are done, row 2 is removed and then row
            // 0, each time with the matching index.
            for (int i = count - 1; i >= 0; i--)
            {
                if (lvDownloads.Items[i].SubItems[4].Text == "100%" || lvDownloads.Items[i].SubItems[3].Text != "Downloading..." || lvDownloads.Items[i].SubItems[4].Text == "")
                {
                    int index = lvDownloads.Items[i].Index;
                    lvDownloads.Items.Remove(lvDownloads.Items[i]);
                    configObj.RemoveDownload(index);
                }
            }
            lvDownloads.Invalidate();
        }

        // Console Copy Button
        private void cmdCCopy_Click(object sender, EventArgs e)
        {
            // An empty console copies nothing.
            if (rtbCLog.Text == "")
            {
                return;
            }

            string readText = rtbCLog.Text;
            string newText = "";
            string line = "";
            using (StringReader reader = new StringReader(readText))
            {
                while ((line = reader.ReadLine()) != null)
                {
                    // Lines beginning with "frame=" are left out of the copied text; every other
                    // line is kept with a newline.
                    if (!line.StartsWith("frame="))
                    {
                        newText = newText + line + System.Environment.NewLine;
                    }
                }
            }
            Clipboard.SetText(newText);
        }

        // Console Clear Button
        private void cmdCClear_Click(object sender, EventArgs e)
        {
            rtbCLog.Clear();
        }


        // Custom Message Box used to Port from VB NET.
        public void ShowMessage(string msgTitle, string msgText, string msgButton, string msgIcon)
        {
            // Only "OK" and "Exclamation" are recognised; any other value falls back to an OK
            // button and the information icon.
            MessageBoxButtons form_msgButton = MessageBoxButtons.OK;
            MessageBoxIcon form_msgIcon = MessageBoxIcon.Information;

            // Create MessageBox
            if (msgButton == "OK")
            {
                form_msgButton = MessageBoxButtons.OK;
            }

            if (msgIcon == "Exclamation")
            {
                form_msgIcon = MessageBoxIcon.Exclamation;
            }

            MessageBox.Show(msgText, msgTitle, form_msgButton, form_msgIcon);
        }


        //Strip non-characters from the Save as Title. 
        private void RemoveInvalidFileNameChars()
        {
            // Removes every occurrence one character at a time, so "a/b: c" becomes "ab c"; an
            // empty title stays empty.
            char[] charsToTrim = { '=', '\\', ';', '.', ':', ',', '+', '*', '/', '?', '"', '<', '>', '|' };
            int pos;
            string name = txtHS3Title.Text;
            while ((pos = name.IndexOfAny(charsToTrim)) >= 0) name = name.Remove(pos, 1);
            txtHS3Title.Text = name;
        }

        // Load the stream lookup page in the hidden browser
        private void CreateStreamUrl()
        {
            // Passes each supported site's address to the lookup page as its url parameter. The
            // MySpace address is percent-encoded first; the others are passed unchanged.
            // cmdHS4Format later reads the resulting page title.
            if (txtHS1Url.Text.StartsWith(@"http://www.youtube.com"))
            {
                webHidden.Navigate(@"http://keepvid.com/?url=" + txtHS1Url.Text);
            }

            if (txtHS1Url.Text.StartsWith(@"http://vids.myspace.com"))
            {

                string myVideoURL = encodeMyVideo();
                webHidden.Navigate(@"http://keepvid.com/?url=" + myVideoURL);
            }

            if (txtHS1Url.Text.StartsWith(@"http://www.veoh.com"))
            {
                webHidden.Navigate(@"http://keepvid.com/?url=" + txtHS1Url.Text);
            }

            if (txtHS1Url.Text.StartsWith(@"http://www.dailymotion.com"))
            {
                webHidden.Navigate(@"http://keepvid.com/?url=" + txtHS1Url.Text);
            }

            if (txtHS1Url.Text.StartsWith(@"http://www.metacafe.com"))
            {
                webHidden.Navigate(@"http://keepvid.com/?url=" + txtHS1Url.Text);
            }
        }

        // URL-encode the stream address
        private string encodeMyVideo()
        {
            // Encodes only ':', '/', '?', '&' and '='; for example, "a?b=c" becomes "a%3Fb%3Dc".
            // '%' is never replaced, so nothing is encoded twice.
            string newEncode = txtHS1Url.Text;
            newEncode = newEncode.Replace(":", "%3A");
            newEncode = newEncode.Replace("/", "%2F");
            newEncode = newEncode.Replace("?", "%3F");
            newEncode = newEncode.Replace("&", "%26");
            newEncode = newEncode.Replace("=", "%3D");

            return newEncode;
        }



        /// <summary>
        /// Shows the shell folder picker through the Shell32 COM object. A null result means it was
        /// cancelled, and the passed folder is returned unchanged.
        /// </summary>
        private string FolderDialog(string download)
        {
            Shell32.ShellClass shellClass = new Shell32.ShellClass();

            Shell32.Folder2 folder2;
            folder2 = ((Shell32.Folder2)(shellClass.BrowseForFolder(0, "Select a directory.", 0, System.Reflection.Missing.Value)));
            
            if (folder2 != null)
            {
                download = folder2.Self.Path;
            }
            return download;
        }

        ///////////////////////////////////////////////////////
        /// CUSTOM ADDITIONS TO ZALNETRA
        /////////////////////////////////////////////////////// 

        private void CheckTextBox()
        {
            // The colour is reset to white first, then turned light green if any enabled site's
            // prefix matches. boxtag keeps the text as it was before any Dailymotion rewrite.
            string boxtag = txtHS1Url.Text;
            txtHS1Url.BackColor = System.Drawing.Color.White;
            if (configObj.IsSiteEnabled("youtube") == true &&
                boxtag.StartsWith(@"http://www.youtube.com/watch?v="))
            {
                txtHS1Url.BackColor = System.Drawing.Color.LightGreen;
            }
            if (configObj.IsSiteEnabled("myspace") == true &&
                boxtag.StartsWith(@"http://vids.myspace.com/index.cfm?fuseaction=vids.individual"))
            {
                txtHS1Url.BackColor = System.Drawing.Color.LightGreen;
            }
            if (configObj.IsSiteEnabled("veoh") == true &&
                boxtag.StartsWith(@"http://www.veoh.com/videos/"))
            {
                txtHS1Url.BackColor = System.Drawing.Color.LightGreen;
            }
            if (configObj.IsSiteEnabled("dailymotion") == true &&
                boxtag.StartsWith(@"http://www.dailymotion.com"))
            {
                string tagname = boxtag;
                string[] pathParts3 = tagname.Split(new Char[] { '/' });
                for (int i = 0; i < pathParts3.Length; i++)
                {
                    if (pathParts3[i] != null)
                    {
                        if (pathParts3[i] == "video")
                        {
                            // Rewrites the URL box in place, so the box shows the canonical
                            // /video/ address while the user browses.
                            txtHS1Url.Text = "http://www.dailymotion.com/video/" + pathParts3[i + 1];
                            break;
                        }
                    }
                }
                if (txtHS1Url.Text.StartsWith(@"http://www.dailymotion.com/video/"))
                {
                    txtHS1Url.BackColor = System.Drawing.Color.LightGreen;
                }
            }
            if (configObj.IsSiteEnabled("metacafe") == true &&
                boxtag.StartsWith(@"http://www.metacafe.com/watch/"))
            {
                txtHS1Url.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        // LIST BOX DISPLAY
        public void AddDownloadItem(string Name, 
            String Size, 
            String Downloaded, 
            String Progress, 
            String Done, 
            String Speed, 
            String ETA)
        {
            // Builds a row with seven columns in the designer's order. Its position in lvDownloads
            // is the index used by later updates and by the bridge.
            ListViewItem item = new ListViewItem(Name);
            ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem(item, Size);
            ListViewItem.ListViewSubItem subitem2 = new ListViewItem.ListViewSubItem(item, Downloaded);
            ListViewItem.ListViewSubItem subitem3 = new ListViewItem.ListViewSubItem(item, Progress);
            ListViewItem.ListViewSubItem subitem4 = new ListViewItem.ListViewSubItem(item, Done);
            ListViewItem.ListViewSubItem subitem5 = new ListViewItem.ListViewSubItem(item, Speed);
            ListViewItem.ListViewSubItem subitem6 = new ListViewItem.ListViewSubItem(item, ETA);
            item.SubItems.Add(subitem);
            item.SubItems.Add(subitem2);
            item.SubItems.Add(subitem3);
            item.SubItems.Add(subitem4);
            item.SubItems.Add(subitem5);
            item.SubItems.Add(subitem6);
            lvDownloads.Items.Add(item);

        }

        // LIST BOX UPDATE
        public void QueueDownloadRowUpdate(int Index,
            String Name, 
            String Size, 
            String Downloaded, 
            String Progress, 
            String Done,
            String Speed, 
            String ETA)
        {
            // Packs the index and the seven column values into one string array, so a single
            // object can pass through UiCallback.
            string[] strrow = { Index.ToString(),
                                Name,
                                Size,
                                Downloaded,
                                Progress,
                                Done,
                                Speed,
                                ETA};
            UpdateDownloadRow(strrow);
        }

        // METHOD PRIVATE: UPDATE LIST BOX
        private void UpdateDownloadRowHelper(object state)
        {
            string[] row = (string[])state;

            // row[0] is parsed back to the row index, and row[1] to row[7] fill sub-items 0 to 6.
            int index = int.Parse(row[0]);
            ListViewItem item = lvDownloads.Items[index];

            for (int i = 0; i < 7; i++)
            {
                item.SubItems[i].Text = row[i + 1];
            }

            lvDownloads.Invalidate();
        }

        // METHOD PRIVATE: UPDATE LIST BOX HELPER
        private void UpdateDownloadRow(string[] row)
        {
            // Control.Invoke runs the helper on the thread that owns the list and blocks the
            // caller until it finishes, so updates from other threads reach the controls in order.
            dlg = new UiCallback(UpdateDownloadRowHelper);
            lvDownloads.Invoke(dlg, new object[] { row });
        }

        // METHOD PUBLIC: QUEUE FILE FOR ITUNES
        public void QueueItunesAdd(string filename)
        {
            AddItunesProcess(filename);
        }

        // METHOD PRIVATE: ADD FILE TO ITUNES
        private void AddItunesProcessHelper(object state)
        {
            string filename = (string)state;

            Process oProc = new Process();
            // Runs the AddToItunes tool from the Tools folder under the startup path, with its
            // window hidden. The argument is "-add" followed by the quoted file name, with its
            // double quotes removed so it stays one argument, and null becomes an empty name.
            oProc.StartInfo.FileName = Path.Combine(GetStartupPath(), "Tools", "AddToItunes", "AddToItunes.exe");
            oProc.StartInfo.WorkingDirectory = Path.Combine(GetStartupPath(), "Tools", "AddToItunes");
            oProc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            oProc.StartInfo.Arguments = "-add \"" + (filename ?? "").Replace("\"", "") + "\"";
            try
            {
                // A failed launch is ignored silently.
                oProc.Start();
            }
            catch (Exception ex)
            {

            }
            oProc.Dispose();
        }

        // METHOD PRIVATE: ADD TO ITUNES HELPER
        private void AddItunesProcess(string filename)
        {
            dlg = new UiCallback(AddItunesProcessHelper);
            // Like row updates, the launch is marshalled onto the list's UI thread with Invoke.
            lvDownloads.Invoke(dlg, new object[] { filename });
        }


        // Update Tray Title
        public void SetTrayText(String title)
        {
            trayIcon.Text = title;
        }

        // Set the window Top
        public void SetFormTop(int top)
        {
            // These setters let the bridge restore the saved window position and size.
            this.Top = top;
        }

        // Set the window Left
        public void SetFormLeft(int left)
        {
            this.Left = left;
        }

        // Set the window Width
        public void SetFormWidth(int width)
        {
            this.Width = width;
        }

        // Set the window Height
        public void SetFormHeight(int height)
        {
            this.Height = height;
        }

        // Set Tray Menu
        public void SetHideToTray(bool tray)
        {
            // Writes the same strings as the menu handlers, so mainFormResize and SaveSettings
            // read the choice back correctly.
            if (tray == true)
            {
                tsddbTray.Text = "Hide to Tray: On";
            }
            else
            {
                tsddbTray.Text = "Hide to Tray: Off";
            }
        }

        // Set the Download Folder location
        public void SetFolderText(string folder)
        {
            txtHS2Folder.Text = folder;
        }

        public void SetAddToItunes(Boolean setting)
        {
            chkHS4Itunes.Checked = setting;
        }

        // CONSOLE OUTPUT
        public void AppendConsole(string info)
        {
            // While Enable Console is unchecked, each console method drops its message; nothing is
            // buffered.
            if (chkCEnable.Checked == true)
            {
                rtbCLog.AppendText(info);
            }
        }

        // WRAPPER FOR ABOVE - CHECK TO SEE IF RECORDING
        public void AppendConsoleLine(String info)
        {
            if (chkCEnable.Checked == true)
            {
                rtbCLog.AppendText(info + System.Environment.NewLine);
            }
        }

        // TIME STAMPED SAME AS ABOVE
        public void AppendTimestampedLine(String info)
        {
            // The parts are not zero-padded, so 9:05:03.007 gives "[9:5:3:7] ". Each part reads
            // the clock separately.
            string gettime = "[" +
                System.DateTime.Now.Hour +
                ":" +
                System.DateTime.Now.Minute +
                ":" +
                System.DateTime.Now.Second +
                ":" +
                System.DateTime.Now.Millisecond +
                "] ";

            if (chkCEnable.Checked == true)
            {
                rtbCLog.AppendText(gettime + info + System.Environment.NewLine);
            }
        }

        // INFO DISPLAY
        public void AppendBoldLine(String info)
        {
            if (chkCEnable.Checked == true)
            {
                // Bold is set before appending so the new text uses it, then set back so later
                // appends are regular.
                rtbCLog.SelectionFont = new Font(rtbCLog.Font, rtbCLog.Font.Style | FontStyle.Bold);
                rtbCLog.AppendText(info + System.Environment.NewLine);
                rtbCLog.SelectionFont = new Font(rtbCLog.Font, rtbCLog.Font.Style);
            }
        }

        // ERROR DISPLAY
        public void AppendErrorLine(String info)
        {
            if (chkCEnable.Checked == true)
            {
                rtbCLog.SelectionFont = new Font(rtbCLog.Font, rtbCLog.Font.Style | FontStyle.Bold);
                // Red is set only for this append, and the colour is reset to black afterwards.
                rtbCLog.SelectionColor = System.Drawing.Color.Red;
                rtbCLog.AppendText(info + System.Environment.NewLine);
                rtbCLog.SelectionFont = new Font(rtbCLog.Font, rtbCLog.Font.Style);
                rtbCLog.SelectionColor = System.Drawing.Color.Black;
            }
        }



        //MAIN PAGE
        private void UpdateDisplay(String forcestart)
        {
            // Reset Our Title
            string mainTitle = trayIcon.Text;
            // The previous tray text is read first, because LoadApplicationTitle overwrites it. A
            // tray text naming a site can then keep that site's title when no launch flag is
            // given.
            bool getMenu = true;
            // Starts from the generic title, which GetLinkSite maps to the default site.
            LoadApplicationTitle("Downloader App");

            // Menu Links
            if (CheckLaunchType(forcestart) == true)
            {
                // A recognised launch flag wins, and the previous tray text is then ignored.
                getMenu = false;
            }

            // Standard Open or From Site
            if (forcestart == "-YouTube" || getMenu == true && mainTitle == "YouTube Downloader App")
            {
                // For example, no argument and a previous tray text of "Veoh Downloader App" lead
                // to the Veoh title instead.
                LoadApplicationTitle("YouTube Downloader App");
            }
            if (forcestart == "-MySpace" || getMenu == true && mainTitle == "MySpace Video Downloader App")
            {
                LoadApplicationTitle("MySpace Video Downloader App");
            }
            if (forcestart == "-Veoh" || getMenu == true && mainTitle == "Veoh Downloader App")
            {
                LoadApplicationTitle("Veoh Downloader App");
            }
            if (forcestart == "-Dailymotion" || getMenu == true && mainTitle == "Dailymotion Downloader App")
            {
                LoadApplicationTitle("Dailymotion Downloader App");
            }
            if (forcestart == "-Metacafe" || getMenu == true && mainTitle == "Metacafe Downloader App")
            {
                LoadApplicationTitle("Metacafe Downloader App");
            }

            txtHVersion.Text = Application.ProductVersion.Substring(0, 4);

            // First time run? Append FIRSTRUN .. Else go to Start Page + Version + Device Name
            if (configObj.GetFirstRun() == true)
            {
                // On first run with device "ipod_5g", the device picker is shown and Home is
                // disabled until a "Set Device" page re-enables it. Any other device gets the
                // first-run index page. The flag is cleared afterwards either way.
                if (configObj.GetDevice() == "ipod_5g")
                {
                    webHome.Navigate(@"http://www.video-tools.example/software/downloader2/" + GetLinkSite() + @"/firstrun/pickdevice.php" + GetVersionQuery() + GetDeviceQuery());
                    tsbHHome.Enabled = false;
                }
                else
                {
                    webHome.Navigate(@"http://www.video-tools.example/software/downloader2/" + GetLinkSite() + @"/firstrun/index.php" + GetVersionQuery() + GetDeviceQuery());
                }
                configObj.SetFirstRun(false);
            }
            else
            {
                NavigateToStart();
            }
        }

        // Sends to Startpage
        public void NavigateToStart()
        {
            // Also called from outside the form; it builds the same address as the toolbar Home
            // button.
            webHome.Navigate(@"http://www.video-tools.example/software/downloader2/" + GetLinkSite() + @"/start/index.php" + GetVersionQuery() + GetDeviceQuery());
        }

        private string GetLinkSite()
        {
            // Maps the window title to the site path segment; the plain "Downloader App" title
            // falls back to "youtube".
            string site = "youtube";
            if (this.Text == "YouTube Downloader App")
            {
                site = "youtube";
            }
            if (this.Text == "MySpace Video Downloader App")
            {
                site = "myspace";
            }
            if (this.Text == "Veoh Downloader App")
            {
                site = "veoh";
            }
            if (this.Text == "Dailymotion Downloader App")
            {
                site = "dailymotion";
            }
            if (this.Text == "Metacafe Downloader App")
            {
                site = "metacafe";
            }

            return site;
        }
        private string GetVersionQuery()
        {
            // Begins the query string, so it must come before GetDeviceQuery, which continues it
            // with '&'.
            return "?version=" + txtHVersion.Text;
        }
        private string GetDeviceQuery()
        {
            return "&device=" + configObj.GetDevice();
        }
        public string GetVersion()
        {
            return txtHVersion.Text;
        }

        /// <summary>
        /// Returns true only for these five exact, case-sensitive flags.
        /// </summary>
        private bool CheckLaunchType(string forcestart)
        {
            if (forcestart == "-YouTube")
            {
                return true;
            }
            if (forcestart == "-MySpace")
            {
                return true;
            }
            if (forcestart == "-Veoh")
            {
                return true;
            }
            if (forcestart == "-Dailymotion")
            {
                return true;
            }
            if (forcestart == "-Metacafe")
            {
                return true;
            }
            return false;
        }

        private void LoadApplicationTitle(String str)
        {
            // Sets the window title, the first tray menu item and the tray tooltip together;
            // GetLinkSite and UpdateDisplay read them back later.
            this.Text = str;
            trayMenu.Items[0].Text = "Open " + str;
            trayIcon.Text = str;
        }

        // METHOD: Retrieve the Executable Path
        public string GetStartupPath()
        {
            // The directory of the running executable, which AddItunesProcessHelper uses to find
            // the Tools folder.
            return System.Windows.Forms.Application.StartupPath;
        }

        // METHOD: Give error messages in a prettier way.
        private void OutputErrorMessage(int type, string compExcep, Exception ex)
        {
            string errCode = "";
            string errText = "";

            string errMsg = "";
            string errTitle = "";

            // Type 0 gives startup text and type 1 gives close text; any other type shows an empty
            // message.
            if (type == 0)
            {
                // Start Error
                errCode = "000001";
                errText = "Possible Problem: There is a problem with your configuration.\n" +
                    "Possible Solution: Manually delete the C:\\Program Files\\Torneto\\DownloaderApp\\ directory and then re-install this converter.";

                // A missing settings file is recognised only by the exception message ending in
                // "Program.xml'.", so it depends on that wording.
                if (compExcep == "FileNotFoundException" && ex.Message.EndsWith("Program.xml'."))
                {
                    errCode = "000002";
                    errText = "Problem: Your settings file (Program.xml) is missing.\n" +
                        "Solution: Re-install this converter.";
                }

                errTitle = "Could Not Start Downloader App (Error Code:" + errCode + ")";
                errMsg = "An error occured while trying to load the downloader app.\n" +
                    "You will not be able to use the downloader app until you fix the cause of this problem.\n" +
                    "To copy the text of this message press CTRL+C\n\n" +
                    errText +
                    "\n\nFull Error Details:\n" + ex.ToString();
            }

            if (type == 1)
            {
                // Close Error
                errTitle = "Cannot Close Downloader App Properly (Error Code: 000100)";
                errMsg = "An error occured while trying to close Zalnetra.\n" +
                    "Your settings were not saved properly.\n\n\n" +
                    "Full Error Details:\n" + ex.ToString();
            }

            MessageBox.Show(errMsg, errTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // TRAY: On Double Click Show Window
        private void trayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Hides the tray icon again and restores the window to normal size.
            trayIcon.Visible = false;
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        // TRAY: Open Converter Menu Button
        private void openConverterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            trayIcon.Visible = false;
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        // TRAY: Exit Converter Menu Button
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises the Closing event, so settings are saved here as well.
            Close();
        }

        // TRAY PUBLIC: Update Tray Icon Info
        public void SetTrayTooltip(string info)
        {
            // Writes the same tooltip as SetTrayText; UpdateDisplay reads this text back as the
            // previous title.
            trayIcon.Text = info;
        }
    }
}
