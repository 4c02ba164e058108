/*
 * Runs a one-time device setup dialog. LoadDevice shows only the tab for the given device code,
 * fills that tab's model list, and points an embedded Gecko browser at a remote setup page for the
 * device. After that, every browser title change is checked against known page titles, and query
 * values in the page URL (model, firmware, drive) are copied into the combo boxes. A closing page
 * title or a tab's Finish button calls GetInfoFromFirstRun, which resolves the chosen display name
 * through DeviceCatalog, passes the settings to the ConversionController and closes the form. A
 * scan of drive letters A to Z finds a connected device by its folder layout and creates its video
 * folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Skybound.Gecko;
using Zalnetra.Core;

namespace Zalnetra
{
    public class FirstRunForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Receives the chosen settings and is told to go busy when the form closes. Only the
        /// second constructor sets it, so every path that ends in CloseForm needs that constructor.
        /// </summary>
        ConversionController ZalnetraGui;
        /// <summary>
        /// Device code that LoadDevice selects the tab by, and the first argument passed to
        /// UpdateDeviceSettings, which identifies which device's settings are being replaced.
        /// </summary>
        string strCurrentDevice;

        #region UI elements
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpApple;
        private System.Windows.Forms.ComboBox cmbApple;
        private System.Windows.Forms.PictureBox picIpodModel;
        private System.Windows.Forms.Label lblApple3;
        private System.Windows.Forms.Label lblApple2;
        private System.Windows.Forms.Label lblApple1;
        private System.Windows.Forms.TabControl tabFirstRun;
        private System.Windows.Forms.TabPage tabApple;
        private System.Windows.Forms.GroupBox grpPSP;
        private System.Windows.Forms.GroupBox grpPSPDir;
        private System.Windows.Forms.Label lblPSPDir1;
        private System.Windows.Forms.GroupBox grpPSPFw;
        private System.Windows.Forms.Label lblPSPFw2;
        private System.Windows.Forms.Label lblPSPFw1;
        private System.Windows.Forms.ComboBox cmbPSPFw;
        private System.Windows.Forms.CheckBox chkPSPDir;
        private System.Windows.Forms.Button cmdPSPDir;
        private System.Windows.Forms.Label lblPSPDirFound;
        private System.Windows.Forms.Label lblPSPDirNotFound;
        private System.Windows.Forms.Label lblPSPDirSearching;
        private System.Windows.Forms.TabPage tabHTC;
        private System.Windows.Forms.TabPage tabLG;
        private System.Windows.Forms.TabPage tabMicrosoft;
        private System.Windows.Forms.TabPage tabMotorola;
        private System.Windows.Forms.TabPage tabNintendo;
        private System.Windows.Forms.TabPage tabNokia;
        private System.Windows.Forms.TabPage tabPalm;
        private System.Windows.Forms.TabPage tabRim;
        private System.Windows.Forms.TabPage tabSamsung;
        private System.Windows.Forms.TabPage tabSony;
        private System.Windows.Forms.Button cmdSony;
        private System.Windows.Forms.GroupBox grpSony;
        private System.Windows.Forms.ComboBox cmbSony;
        private System.Windows.Forms.Button cmdApple;
        private System.Windows.Forms.Button cmdRim;
        private System.Windows.Forms.GroupBox grpRim;
        private System.Windows.Forms.ComboBox cmbRim;
        private System.Windows.Forms.Button cmdSamsung;
        private System.Windows.Forms.GroupBox grpSamsung;
        private System.Windows.Forms.ComboBox cmbSamsung;
        private System.Windows.Forms.Button cmdPalm;
        private System.Windows.Forms.GroupBox grpPalm;
        private System.Windows.Forms.ComboBox cmbPalm;
        private System.Windows.Forms.Button cmdNokia;
        private System.Windows.Forms.GroupBox grpNokia;
        private System.Windows.Forms.ComboBox cmbNokia;
        private System.Windows.Forms.Button cmdNintendo;
        private System.Windows.Forms.GroupBox grpNintendo;
        private System.Windows.Forms.ComboBox cmbNintendo;
        private System.Windows.Forms.Button cmdMotorola;
        private System.Windows.Forms.GroupBox grpMotorola;
        private System.Windows.Forms.ComboBox cmbMotorola;
        private System.Windows.Forms.Button cmdMicrosoft;
        private System.Windows.Forms.GroupBox grpMicrosoft;
        private System.Windows.Forms.ComboBox cmbMicrosoft;
        private System.Windows.Forms.Button cmdLG;
        private System.Windows.Forms.GroupBox grpLG;
        private System.Windows.Forms.ComboBox cmbLG;
        private System.Windows.Forms.Button cmdHTC;
        private System.Windows.Forms.GroupBox grpHTC;
        private System.Windows.Forms.ComboBox cmbHTC;
        private System.Windows.Forms.ComboBox cmbPSPDir;
        /// <summary>
        /// Embedded browser whose DocumentTitle and Url are the only channel through which the
        /// remote setup pages steer this form.
        /// </summary>
        private Skybound.Gecko.GeckoWebBrowser webHome;
        #endregion
        /// <summary>
        /// Leaves ZalnetraGui and strCurrentDevice null, so the form can only be shown. Finishing
        /// or closing through CloseForm would dereference the null controller.
        /// </summary>
        public FirstRunForm()
        {
            InitializeComponent();
            this.InitializeBrowserEvents();
        }

        /// <summary>
        /// Seeds strCurrentDevice with a fixed default code until LoadDevice replaces it. The title
        /// handler is hooked before the controller is stored, but no page loads until LoadDevice
        /// navigates, so no title event can fire without a controller.
        /// </summary>
        public FirstRunForm(ConversionController zalnetraGUI)
        {
            InitializeComponent();
            this.InitializeBrowserEvents();
            this.ZalnetraGui = zalnetraGUI;
            this.strCurrentDevice = "iPod_5G";
        }

        /// <summary>
        /// Called from both constructors after InitializeComponent, because webHome must already
        /// exist before its event can be hooked.
        /// </summary>
        public void InitializeBrowserEvents()
        {
            webHome.DocumentTitleChanged += new System.EventHandler(OnTitleChanged);
        }

        /// <summary>
        /// Dispatches on the exact page title. The checks are independent ifs rather than else-ifs,
        /// so a title matching several branches would run each of them. Most titles ending in " -
        /// 1" and the step-5 titles finish setup and close the form.
        /// </summary>
        void OnTitleChanged(object sender, EventArgs e)
        {
            // The start page makes the browser visible and docks it to fill the form, so it covers
            // the tab control that LoadDevice docked earlier.
            if (webHome.DocumentTitle == "Zalnetra Converter - First Run")
            {
                webHome.Visible = true;
                webHome.Dock = DockStyle.Fill;
            }

            if (webHome.DocumentTitle == "First Run - 1")
            {
                // strModelFromPage prefers a model code from the URL query and falls back to the
                // current combo text when the first query key is not "model".
                GetInfoFromFirstRun(strModelFromPage(cmbApple.Text));
            }

            // Step 2 reports the firmware through the URL. For a query such as "?firmware=6.31",
            // the split on '?' and then '=' yields ["firmware","6.31"], and "6.31" becomes the
            // firmware combo's text. The URL must contain '?', and only the first key and the
            // value after the first '=' are read.
            if (webHome.DocumentTitle == "First Run PSP - 2" || webHome.DocumentTitle == "First Run PSPgo - 2")
            {
                string url = webHome.Url.ToString();
                string[] parts1 = url.Split('?');
                string part2 = parts1[1];
                string[] parts2 = part2.Split('=');
                if (parts2[0] == "firmware")
                {
                    cmbPSPFw.Text = parts2[1];
                }
            }

            if (webHome.DocumentTitle == "First Run PSP - 3" || webHome.DocumentTitle == "First Run PSPgo - 3")
            {
                // The drive scan runs before the redirect so that step 4 can be told whether it
                // succeeded. As a side effect, on success the scan also fills cmbPSPDir and
                // creates any missing folders.
                bool bCheckPspDir = checkPspDir();
                // Default value. The title checks below always overwrite it, because only the two
                // step-3 titles can reach this point.
                string strDevice = Zalnetra.Core.DeviceCatalog.LowerCodeFromDisplayName("PSP (PlayStation Portable)");

                if (webHome.DocumentTitle == "First Run PSP - 3")
                {
                    strDevice = Zalnetra.Core.DeviceCatalog.LowerCodeFromDisplayName("PSP (PlayStation Portable)");
                }
                else if (webHome.DocumentTitle == "First Run PSPgo - 3")
                {
                    strDevice = Zalnetra.Core.DeviceCatalog.LowerCodeFromDisplayName("PSPgo (PlayStation Portable Go)");
                }

                if (bCheckPspDir)
                {
                    // Moves the remote flow on to step 4 under the same device path, adding a
                    // success flag that reflects the scan result.
                    webHome.Navigate("http://www.converter-vendor.example/software/videoconverter5/" + strDevice + "/firstrun/4.php?success=yes");
                }
                else
                {
                    webHome.Navigate("http://www.converter-vendor.example/software/videoconverter5/" + strDevice + "/firstrun/4.php?success=no");
                }
            }

            // Step 5 may carry a drive letter, for example "?drive=E", which sets cmbPSPDir to
            // "E:\VIDEO". Without a "drive" key the value stays "none" and the directory found
            // earlier is kept.
            if (webHome.DocumentTitle == "First Run PSP - 5" || webHome.DocumentTitle == "First Run PSPgo - 5")
            {
                string url = webHome.Url.ToString();
                string[] parts1 = url.Split('?');
                string part2 = parts1[1];
                string[] parts2 = part2.Split('=');
                string strDriveResults = "none";
                if (parts2[0] == "drive")
                {
                    strDriveResults = parts2[1];
                }
                if (strDriveResults != "none")
                {
                    cmbPSPDir.Text = strDriveResults + ":\\VIDEO";
                }

                // The title picks which of the two display names is finalised. GetInfoFromFirstRun
                // then sends the directory and firmware read above.
                if (webHome.DocumentTitle == "First Run PSP - 5")
                {
                    GetInfoFromFirstRun("PSP (PlayStation Portable)");
                }
                if (webHome.DocumentTitle == "First Run PSPgo - 5")
                {
                    GetInfoFromFirstRun("PSPgo (PlayStation Portable Go)");
                }
            }

            // Like the other model-bearing titles, these take the model from the URL when
            // available. Otherwise they use the matching tab's combo text.
            if (webHome.DocumentTitle == "First Run Zune - 1" || webHome.DocumentTitle == "First Run Zune HD - 1")
            {
                GetInfoFromFirstRun(strModelFromPage(cmbMicrosoft.Text));
            }

            
            if (webHome.DocumentTitle == "First Run Pearl - 1" || webHome.DocumentTitle == "First Run Curve - 1")
            {
                GetInfoFromFirstRun(strModelFromPage(cmbRim.Text));
            }

            if (webHome.DocumentTitle == "First Run N73 - 1")
            {
                GetInfoFromFirstRun(strModelFromPage(cmbNokia.Text));
            }

            if (webHome.DocumentTitle == "First Run Touch HD - 1" || webHome.DocumentTitle == "First Run Dream - 1")
            {
                GetInfoFromFirstRun(strModelFromPage(cmbHTC.Text));
            }

            // The titles from here on each map to one fixed display name, which must match a name
            // DeviceCatalog can turn into a code and a preset.
            if (webHome.DocumentTitle == "First Run iPad - 1")
            {
                GetInfoFromFirstRun("iPad (1st Generation)");
            }

            if (webHome.DocumentTitle == "First Run AppleTV - 1")
            {
                GetInfoFromFirstRun("Apple TV");
            }

            if (webHome.DocumentTitle == "First Run PS3 - 1")
            {
                GetInfoFromFirstRun("PS3 (PlayStation 3)");
            }

            if (webHome.DocumentTitle == "First Run Wii - 1")
            {
                GetInfoFromFirstRun("Wii");
            }

            if (webHome.DocumentTitle == "First Run Xbox360 - 1")
            {
                GetInfoFromFirstRun("Xbox 360");
            }

            if (webHome.DocumentTitle == "First Run Bold 9000 - 1")
            {
                GetInfoFromFirstRun("BlackBerry Bold 9000");
            }

            if (webHome.DocumentTitle == "First Run Storm 9500 - 1")
            {
                GetInfoFromFirstRun("BlackBerry Storm 9500");
            }

            if (webHome.DocumentTitle == "First Run Tour - 1")
            {
                GetInfoFromFirstRun("BlackBerry Tour 9630");
            }

            if (webHome.DocumentTitle == "First Run N95 - 1")
            {
                GetInfoFromFirstRun("N95");
            }

            if (webHome.DocumentTitle == "First Run N96 - 1")
            {
                GetInfoFromFirstRun("N96");
            }

            if (webHome.DocumentTitle == "First Run N97 - 1")
            {
                GetInfoFromFirstRun("N97");
            }

            if (webHome.DocumentTitle == "First Run 5800XM - 1")
            {
                GetInfoFromFirstRun("Nokia 5800 XpressMusic");
            }

            if (webHome.DocumentTitle == "First Run Touch Diamond - 1")
            {
                GetInfoFromFirstRun("HTC Touch Diamond");
            }

            if (webHome.DocumentTitle == "First Run Touch Diamond2 - 1")
            {
                GetInfoFromFirstRun("HTC Touch Diamond2");
            }

            if (webHome.DocumentTitle == "First Run Touch Pro - 1")
            {
                GetInfoFromFirstRun("HTC Touch Pro");
            }

            if (webHome.DocumentTitle == "First Run Touch Pro2 - 1")
            {
                GetInfoFromFirstRun("HTC Touch Pro2");
            }

            if (webHome.DocumentTitle == "First Run Fuze - 1")
            {
                GetInfoFromFirstRun("HTC Fuze");
            }

            if (webHome.DocumentTitle == "First Run G1 - 1")
            {
                GetInfoFromFirstRun("T-Mobile G1");
            }

            if (webHome.DocumentTitle == "First Run Magic - 1")
            {
                GetInfoFromFirstRun("HTC Magic");
            }

            if (webHome.DocumentTitle == "First Run Pre - 1")
            {
                GetInfoFromFirstRun("Palm Pre");
            }

            if (webHome.DocumentTitle == "First Run Razr V3i - 1")
            {
                GetInfoFromFirstRun("Motorola RAZR");
            }

            if (webHome.DocumentTitle == "First Run Dare - 1")
            {
                GetInfoFromFirstRun("LG Dare");
            }

            if (webHome.DocumentTitle == "First Run enV Touch - 1")
            {
                GetInfoFromFirstRun("LG enV Touch");
            }

            if (webHome.DocumentTitle == "First Run Instinct - 1")
            {
                GetInfoFromFirstRun("Samsung Instinct");
            }

            if (webHome.DocumentTitle == "First Run W580i - 1")
            {
                GetInfoFromFirstRun("Sony Ericsson W580i");
            }

            //End of First Run
        }

        /// <summary>
        /// Shows the extra grpPSP settings only for the two display names that need firmware and
        /// directory. Choosing index 0 selects the first firmware entry, "6.31". That value is not
        /// below 2.70, so the firmware handler does not start a scan from here.
        /// </summary>
        private void cmbSony_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSony.Text == "PSP (PlayStation Portable)" || cmbSony.Text == "PSPgo (PlayStation Portable Go)")
            {
                grpPSP.Visible = true;
            }
            else
            {
                grpPSP.Visible = false;
            }
            if (cmbSony.Text == "PSP (PlayStation Portable)" || cmbSony.Text == "PSPgo (PlayStation Portable Go)")
            {
                cmbPSPFw.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Does nothing while the Sony Finish button is hidden. Otherwise it shows the searching
        /// label, hides the result labels and runs the scan synchronously on the UI thread.
        /// </summary>
        private void cmdPSPDir_Click(object sender, EventArgs e)
        {
            if (cmdSony.Visible == false)
            {
                return;
            }
            //Show the label saying we are searching.
            lblPSPDirSearching.Visible = true;

            //Correct the Visibleity of the other labels
            lblPSPDirNotFound.Visible = false;
            lblPSPDirFound.Visible = false;

            //Call the search function
            FindPSP();
        }

        /// <summary>
        /// Starts a scan only while the browser is still on about:blank and the chosen firmware is
        /// below 2.70. For example, picking "2.60" parses to 2.6 with the invariant culture, which
        /// passes the check, and FindPSP runs. The firmware list holds only dot-decimal strings, so
        /// Parse accepts every entry.
        /// </summary>
        private void cmbPSPFw_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (webHome.Url.ToString() == "about:blank" && double.Parse(cmbPSPFw.Text, System.Globalization.CultureInfo.InvariantCulture) < 2.70)
            {
                FindPSP();
            }
        }

        /// <summary>
        /// The directory combo can be edited only while the manual option is checked. A successful
        /// scan disables the checkbox itself.
        /// </summary>
        private void chkPSPDir_CheckedChanged(object sender, EventArgs e)
        {
            cmbPSPDir.Enabled = chkPSPDir.Checked;
        }

        /// <summary>
        /// Each Finish button sends its tab's combo text as the display name. With no model chosen,
        /// that text can be empty, and it goes to DeviceCatalog unchanged.
        /// </summary>
        private void cmdApple_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbApple.Text);
        }

        private void cmdHTC_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbHTC.Text);
        }

        private void cmdLG_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbLG.Text);
        }

        private void cmdMicrosoft_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbMicrosoft.Text);
        }

        private void cmdMotorola_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbMotorola.Text);
        }

        private void cmdNintendo_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbNintendo.Text);
        }

        private void cmdNokia_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbNokia.Text);
        }

        private void cmdPalm_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbPalm.Text);
        }

        private void cmdRim_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbRim.Text);
        }

        private void cmdSamsung_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbSamsung.Text);
        }

        private void cmdSony_Click(object sender, EventArgs e)
        {
            GetInfoFromFirstRun(cmbSony.Text);
        }

        /// <summary>
        /// Must run after construction and before the form is used. It clears all tab pages and
        /// adds back only those whose manufacturer matches the code, then sets that tab's combo to
        /// the code's display name. The combos are DropDownList, so the text only takes effect if
        /// that name is among the items just loaded. An unknown code closes the form at once.
        /// </summary>
        public void LoadDevice(string strPlayer)
        {
            strCurrentDevice = strPlayer;
            tabFirstRun.TabPages.Clear();
            tabFirstRun.Dock = DockStyle.Fill;
            if (DeviceCatalog.IsKnownDeviceCode(strCurrentDevice))
            {
                // The remote path segment is the controller's lower-case form of the current code.
                // The page that loads then drives OnTitleChanged.
                webHome.Navigate("http://www.converter-vendor.example/software/videoconverter5/" + this.strCurrentDeviceLowerCode() + "/firstrun/index.php");
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "Apple"))
                {
                    LoadDeviceTypes("Apple");
                    tabFirstRun.TabPages.Add(tabApple);
                    cmbApple.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "HTC"))
                {
                    LoadDeviceTypes("HTC");
                    tabFirstRun.TabPages.Add(tabHTC);
                    cmbHTC.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "LG"))
                {
                    LoadDeviceTypes("LG");
                    tabFirstRun.TabPages.Add(tabLG);
                    cmbLG.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "Microsoft"))
                {
                    LoadDeviceTypes("Microsoft");
                    tabFirstRun.TabPages.Add(tabMicrosoft);
                    cmbMicrosoft.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "Motorola"))
                {
                    LoadDeviceTypes("Motorola");
                    tabFirstRun.TabPages.Add(tabMotorola);
                    cmbMotorola.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "Nintendo"))
                {
                    LoadDeviceTypes("Nintendo");
                    tabFirstRun.TabPages.Add(tabNintendo);
                    cmbNintendo.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "Nokia"))
                {
                    LoadDeviceTypes("Nokia");
                    tabFirstRun.TabPages.Add(tabNokia);
                    cmbNokia.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "Palm"))
                {
                    LoadDeviceTypes("Palm");
                    tabFirstRun.TabPages.Add(tabPalm);
                    cmbPalm.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "RIM"))
                {
                    LoadDeviceTypes("RIM");
                    tabFirstRun.TabPages.Add(tabRim);
                    cmbRim.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "Samsung"))
                {
                    LoadDeviceTypes("Samsung");
                    tabFirstRun.TabPages.Add(tabSamsung);
                    cmbSamsung.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
                if (DeviceCatalog.IsDeviceCodeOfManufacturer(strCurrentDevice, "Sony"))
                {
                    LoadDeviceTypes("Sony");
                    tabFirstRun.TabPages.Add(tabSony);
                    // Setting the Sony combo can raise its SelectedIndexChanged event. That
                    // reveals grpPSP and resets the firmware to the first entry.
                    cmbSony.Text = DeviceCatalog.DisplayNameFromCode(strCurrentDevice);
                }
            }
            else
            {
                CloseForm();
            }
        }

        /// <summary>
        /// Appends, without clearing, every name DeviceCatalog lists for the manufacturer to that
        /// manufacturer's combo. Only one branch matches per call. An unrecognised manufacturer
        /// string adds nothing.
        /// </summary>
        private void LoadDeviceTypes(string strDeviceType)
        {
            string[] strValues = DeviceCatalog.DeviceNamesByManufacturer(strDeviceType);
            for (int i = 0; i < strValues.Length; i++)
            {
                if (strDeviceType == "Apple")
                {
                    cmbApple.Items.Add(strValues[i]);
                }

                if (strDeviceType == "HTC")
                {
                    cmbHTC.Items.Add(strValues[i]);
                }

                if (strDeviceType == "LG")
                {
                    cmbLG.Items.Add(strValues[i]);
                }

                if (strDeviceType == "Microsoft")
                {
                    cmbMicrosoft.Items.Add(strValues[i]);
                }

                if (strDeviceType == "Motorola")
                {
                    cmbMotorola.Items.Add(strValues[i]);
                }

                if (strDeviceType == "Nintendo")
                {
                    cmbNintendo.Items.Add(strValues[i]);
                }

                if (strDeviceType == "Nokia")
                {
                    cmbNokia.Items.Add(strValues[i]);
                }

                if (strDeviceType == "Palm")
                {
                    cmbPalm.Items.Add(strValues[i]);
                }

                if (strDeviceType == "RIM")
                {
                    cmbRim.Items.Add(strValues[i]);
                }

                if (strDeviceType == "Samsung")
                {
                    cmbSamsung.Items.Add(strValues[i]);
                }

                if (strDeviceType == "Sony")
                {
                    cmbSony.Items.Add(strValues[i]);
                }
            }
        }

        /// <summary>
        /// Returns the display name for the "model" value in the current URL. For example,
        /// "?model=abc" yields DisplayNameFromLowerCode("abc"). If the first key is anything else,
        /// the fallback argument comes back unchanged. The URL must contain '?'.
        /// </summary>
        private string strModelFromPage(string strActiveOutput)
        {
            string url = webHome.Url.ToString();
            string[] parts1 = url.Split('?');
            string part2 = parts1[1];
            string[] parts2 = part2.Split('=');
            if (parts2[0] == "model")
            {
                strActiveOutput = DeviceCatalog.DisplayNameFromLowerCode(parts2[1]);
            }

            return strActiveOutput;
        }

        /// <summary>
        /// Converts the display name into a device code and an encoding preset. Only the two
        /// console names also pass the directory and firmware combo texts. The form closes
        /// afterwards in every case.
        /// </summary>
        private void GetInfoFromFirstRun(string strActiveOutput)
        {
            string strDeviceCode = DeviceCatalog.CodeFromDisplayName(strActiveOutput);
            string strProfileName = DeviceCatalog.EncodingPresetFromDisplayName(strActiveOutput);
            if (strActiveOutput == "PSP (PlayStation Portable)" || strActiveOutput == "PSPgo (PlayStation Portable Go)")
            {
                ZalnetraGui.UpdateDeviceSettings(strCurrentDevice, strDeviceCode, strProfileName, cmbPSPDir.Text, cmbPSPFw.Text);
            }
            else
            {
                ZalnetraGui.UpdateDeviceSettings(strCurrentDevice, strDeviceCode, strProfileName);
            }
            CloseForm();
        }

        /// <summary>
        /// Marks the controller busy before closing. Every exit path through LoadDevice, the title
        /// handler and the Finish buttons goes through this method.
        /// </summary>
        private void CloseForm()
        {
            ZalnetraGui.SetBusy(true);
            Close();
        }

        private string strCurrentDeviceLowerCode()
        {
            return ZalnetraGui.LowerCodeFromCode(strCurrentDevice);
        }

        /// <summary>
        /// Turns the scan result into label states. On success the manual-directory checkbox is
        /// disabled, so the detected path is used. On failure the checkbox stays available for a
        /// manual entry.
        /// </summary>
        private void FindPSP()
        {
            //Loopthough all drive letter until we find a PSP
            if (checkPspDir())
            {
                lblPSPDirSearching.Visible = false;
                lblPSPDirFound.Visible = true;
                lblPSPDirNotFound.Visible = false;
                chkPSPDir.Enabled = false;
            }
            else
            {
                lblPSPDirSearching.Visible = false;
                lblPSPDirFound.Visible = false;
                lblPSPDirNotFound.Visible = true;
            }
        }

        /// <summary>
        /// Tries letters 65 to 90, which are 'A' to 'Z', in order, and stops at the first drive
        /// holding both PSP\SAVEDATA and PSP\GAME. Drive A is checked before C.
        /// </summary>
        private bool checkPspDir()
        {
            string strPSPSaveData;
            string strPSPGame;
            string strPSPMp_ROOT;
            string strPSPMp_ROOTanv;
            string strVIDEO;
            for (int l = 65; l <= 90; l++)
            {
                strPSPSaveData = (char)l + @":\PSP\SAVEDATA";
                strPSPGame = (char)l + @":\PSP\GAME";
                strPSPMp_ROOT = (char)l + @":\MP_ROOT\100MNV01";
                strPSPMp_ROOTanv = (char)l + @":\MP_ROOT\100ANV01";
                strVIDEO = (char)l + @":\VIDEO";
                if (Directory.Exists(strPSPSaveData) && Directory.Exists(strPSPGame))
                {
                    // For firmware below 2.70, the two MP_ROOT folders are created as well. Newer
                    // firmware only needs the VIDEO folder.
                    if (double.Parse(cmbPSPFw.Text, System.Globalization.CultureInfo.InvariantCulture) < 2.70)
                    {
                        if (!Directory.Exists(strPSPMp_ROOT))
                        {
                            try
                            {
                                Directory.CreateDirectory(strPSPMp_ROOT);
                            }
                            catch
                            {
                                // Any failure to create a folder ends the whole scan with false,
                                // even if a later drive letter would also qualify.
                                return false;
                            }
                        }
                        if (!Directory.Exists(strPSPMp_ROOTanv))
                        {
                            try
                            {
                                Directory.CreateDirectory(strPSPMp_ROOTanv);
                            }
                            catch
                            {
                                return false;
                            }
                        }
                    }

                    if (!Directory.Exists(strVIDEO))
                    {
                        try
                        {
                            Directory.CreateDirectory(strVIDEO);
                        }
                        catch
                        {
                            return false;
                        }
                    }

                    // The detected folder becomes the directory that GetInfoFromFirstRun later
                    // sends to the controller.
                    cmbPSPDir.Text = strVIDEO;

                    return true;
                }

            }
            // Reached when no drive from A to Z has both marker folders, which leaves cmbPSPDir
            // unchanged.
            return false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose. A finalizer call
            // skips it and goes straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstRunForm));
            this.grpApple = new System.Windows.Forms.GroupBox();
            this.lblApple3 = new System.Windows.Forms.Label();
            this.lblApple2 = new System.Windows.Forms.Label();
            this.lblApple1 = new System.Windows.Forms.Label();
            this.cmbApple = new System.Windows.Forms.ComboBox();
            this.picIpodModel = new System.Windows.Forms.PictureBox();
            this.tabFirstRun = new System.Windows.Forms.TabControl();
            this.tabApple = new System.Windows.Forms.TabPage();
            this.cmdApple = new System.Windows.Forms.Button();
            this.tabHTC = new System.Windows.Forms.TabPage();
            this.cmdHTC = new System.Windows.Forms.Button();
            this.grpHTC = new System.Windows.Forms.GroupBox();
            this.cmbHTC = new System.Windows.Forms.ComboBox();
            this.tabLG = new System.Windows.Forms.TabPage();
            this.cmdLG = new System.Windows.Forms.Button();
            this.grpLG = new System.Windows.Forms.GroupBox();
            this.cmbLG = new System.Windows.Forms.ComboBox();
            this.tabMicrosoft = new System.Windows.Forms.TabPage();
            this.cmdMicrosoft = new System.Windows.Forms.Button();
            this.grpMicrosoft = new System.Windows.Forms.GroupBox();
            this.cmbMicrosoft = new System.Windows.Forms.ComboBox();
            this.tabMotorola = new System.Windows.Forms.TabPage();
            this.cmdMotorola = new System.Windows.Forms.Button();
            this.grpMotorola = new System.Windows.Forms.GroupBox();
            this.cmbMotorola = new System.Windows.Forms.ComboBox();
            this.tabNintendo = new System.Windows.Forms.TabPage();
            this.cmdNintendo = new System.Windows.Forms.Button();
            this.grpNintendo = new System.Windows.Forms.GroupBox();
            this.cmbNintendo = new System.Windows.Forms.ComboBox();
            this.tabNokia = new System.Windows.Forms.TabPage();
            this.cmdNokia = new System.Windows.Forms.Button();
            this.grpNokia = new System.Windows.Forms.GroupBox();
            this.cmbNokia = new System.Windows.Forms.ComboBox();
            this.tabPalm = new System.Windows.Forms.TabPage();
            this.cmdPalm = new System.Windows.Forms.Button();
            this.grpPalm = new System.Windows.Forms.GroupBox();
            this.cmbPalm = new System.Windows.Forms.ComboBox();
            this.tabRim = new System.Windows.Forms.TabPage();
            this.cmdRim = new System.Windows.Forms.Button();
            this.grpRim = new System.Windows.Forms.GroupBox();
            this.cmbRim = new System.Windows.Forms.ComboBox();
            this.tabSamsung = new System.Windows.Forms.TabPage();
            this.cmdSamsung = new System.Windows.Forms.Button();
            this.grpSamsung = new System.Windows.Forms.GroupBox();
            this.cmbSamsung = new System.Windows.Forms.ComboBox();
            this.tabSony = new System.Windows.Forms.TabPage();
            this.cmdSony = new System.Windows.Forms.Button();
            this.grpSony = new System.Windows.Forms.GroupBox();
            this.cmbSony = new System.Windows.Forms.ComboBox();
            this.grpPSP = new System.Windows.Forms.GroupBox();
            this.grpPSPDir = new System.Windows.Forms.GroupBox();
            this.cmbPSPDir = new System.Windows.Forms.ComboBox();
            this.chkPSPDir = new System.Windows.Forms.CheckBox();
            this.cmdPSPDir = new System.Windows.Forms.Button();
            this.lblPSPDir1 = new System.Windows.Forms.Label();
            this.lblPSPDirNotFound = new System.Windows.Forms.Label();
            this.lblPSPDirFound = new System.Windows.Forms.Label();
            this.lblPSPDirSearching = new System.Windows.Forms.Label();
            this.grpPSPFw = new System.Windows.Forms.GroupBox();
            this.lblPSPFw2 = new System.Windows.Forms.Label();
            this.lblPSPFw1 = new System.Windows.Forms.Label();
            this.cmbPSPFw = new System.Windows.Forms.ComboBox();
            this.webHome = new Skybound.Gecko.GeckoWebBrowser();
            this.grpApple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIpodModel)).BeginInit();
            this.tabFirstRun.SuspendLayout();
            this.tabApple.SuspendLayout();
            this.tabHTC.SuspendLayout();
            this.grpHTC.SuspendLayout();
            this.tabLG.SuspendLayout();
            this.grpLG.SuspendLayout();
            this.tabMicrosoft.SuspendLayout();
            this.grpMicrosoft.SuspendLayout();
            this.tabMotorola.SuspendLayout();
            this.grpMotorola.SuspendLayout();
            this.tabNintendo.SuspendLayout();
            this.grpNintendo.SuspendLayout();
            this.tabNokia.SuspendLayout();
            this.grpNokia.SuspendLayout();
            this.tabPalm.SuspendLayout();
            this.grpPalm.SuspendLayout();
            this.tabRim.SuspendLayout();
            this.grpRim.SuspendLayout();
            this.tabSamsung.SuspendLayout();
            this.grpSamsung.SuspendLayout();
            this.tabSony.SuspendLayout();
            this.grpSony.SuspendLayout();
            this.grpPSP.SuspendLayout();
            this.grpPSPDir.SuspendLayout();
            this.grpPSPFw.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpApple
            // 
            this.grpApple.BackColor = System.Drawing.Color.Transparent;
            this.grpApple.Controls.Add(this.lblApple3);
            this.grpApple.Controls.Add(this.lblApple2);
            this.grpApple.Controls.Add(this.lblApple1);
            this.grpApple.Controls.Add(this.cmbApple);
            this.grpApple.Location = new System.Drawing.Point(7, 6);
            this.grpApple.Name = "grpApple";
            this.grpApple.Size = new System.Drawing.Size(195, 445);
            this.grpApple.TabIndex = 0;
            this.grpApple.TabStop = false;
            this.grpApple.Text = "Pick Your Apple Device";
            // 
            // lblApple3
            // 
            this.lblApple3.Location = new System.Drawing.Point(6, 158);
            this.lblApple3.Name = "lblApple3";
            this.lblApple3.Size = new System.Drawing.Size(183, 31);
            this.lblApple3.TabIndex = 5;
            this.lblApple3.Text = "If you are unsure which iPod/iPhone you own, refer to the chart on the right.";
            // 
            // lblApple2
            // 
            this.lblApple2.Location = new System.Drawing.Point(6, 110);
            this.lblApple2.Name = "lblApple2";
            this.lblApple2.Size = new System.Drawing.Size(183, 31);
            this.lblApple2.TabIndex = 4;
            this.lblApple2.Text = "Make sure that you select the correct iPod/iPhone, as each one is different.";
            // 
            // lblApple1
            // 
            this.lblApple1.Location = new System.Drawing.Point(6, 58);
            this.lblApple1.Name = "lblApple1";
            this.lblApple1.Size = new System.Drawing.Size(183, 33);
            this.lblApple1.TabIndex = 3;
            this.lblApple1.Text = "You must select which iPod/iPhone you will be watching your videos on. ";
            // 
            // cmbApple
            // 
            this.cmbApple.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbApple.FormattingEnabled = true;
            this.cmbApple.Location = new System.Drawing.Point(6, 19);
            this.cmbApple.Name = "cmbApple";
            this.cmbApple.Size = new System.Drawing.Size(183, 21);
            this.cmbApple.TabIndex = 2;
            // 
            // picIpodModel
            // 
            this.picIpodModel.Image = ((System.Drawing.Image)(resources.GetObject("picIpodModel.Image")));
            this.picIpodModel.Location = new System.Drawing.Point(208, 6);
            this.picIpodModel.Name = "picIpodModel";
            this.picIpodModel.Size = new System.Drawing.Size(568, 446);
            this.picIpodModel.TabIndex = 1;
            this.picIpodModel.TabStop = false;
            // 
            // tabFirstRun
            // 
            this.tabFirstRun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFirstRun.Controls.Add(this.tabApple);
            this.tabFirstRun.Controls.Add(this.tabHTC);
            this.tabFirstRun.Controls.Add(this.tabLG);
            this.tabFirstRun.Controls.Add(this.tabMicrosoft);
            this.tabFirstRun.Controls.Add(this.tabMotorola);
            this.tabFirstRun.Controls.Add(this.tabNintendo);
            this.tabFirstRun.Controls.Add(this.tabNokia);
            this.tabFirstRun.Controls.Add(this.tabPalm);
            this.tabFirstRun.Controls.Add(this.tabRim);
            this.tabFirstRun.Controls.Add(this.tabSamsung);
            this.tabFirstRun.Controls.Add(this.tabSony);
            this.tabFirstRun.Location = new System.Drawing.Point(0, 0);
            this.tabFirstRun.Name = "tabFirstRun";
            this.tabFirstRun.SelectedIndex = 0;
            this.tabFirstRun.Size = new System.Drawing.Size(1016, 537);
            this.tabFirstRun.TabIndex = 3;
            // 
            // tabApple
            // 
            this.tabApple.BackColor = System.Drawing.Color.Transparent;
            this.tabApple.Controls.Add(this.cmdApple);
            this.tabApple.Controls.Add(this.picIpodModel);
            this.tabApple.Controls.Add(this.grpApple);
            this.tabApple.Location = new System.Drawing.Point(4, 22);
            this.tabApple.Name = "tabApple";
            this.tabApple.Padding = new System.Windows.Forms.Padding(3);
            this.tabApple.Size = new System.Drawing.Size(1008, 511);
            this.tabApple.TabIndex = 0;
            this.tabApple.Text = "Apple";
            this.tabApple.UseVisualStyleBackColor = true;
            // 
            // cmdApple
            // 
            this.cmdApple.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdApple.Location = new System.Drawing.Point(890, 464);
            this.cmdApple.Name = "cmdApple";
            this.cmdApple.Size = new System.Drawing.Size(110, 35);
            this.cmdApple.TabIndex = 2;
            this.cmdApple.Text = "Finish";
            this.cmdApple.UseVisualStyleBackColor = true;
            this.cmdApple.Click += new System.EventHandler(this.cmdApple_Click);
            // 
            // tabHTC
            // 
            this.tabHTC.Controls.Add(this.cmdHTC);
            this.tabHTC.Controls.Add(this.grpHTC);
            this.tabHTC.Location = new System.Drawing.Point(4, 22);
            this.tabHTC.Name = "tabHTC";
            this.tabHTC.Size = new System.Drawing.Size(1008, 511);
            this.tabHTC.TabIndex = 4;
            this.tabHTC.Text = "HTC";
            this.tabHTC.UseVisualStyleBackColor = true;
            // 
            // cmdHTC
            // 
            this.cmdHTC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdHTC.Location = new System.Drawing.Point(890, 464);
            this.cmdHTC.Name = "cmdHTC";
            this.cmdHTC.Size = new System.Drawing.Size(110, 35);
            this.cmdHTC.TabIndex = 8;
            this.cmdHTC.Text = "Finish";
            this.cmdHTC.UseVisualStyleBackColor = true;
            this.cmdHTC.Click += new System.EventHandler(this.cmdHTC_Click);
            // 
            // grpHTC
            // 
            this.grpHTC.Controls.Add(this.cmbHTC);
            this.grpHTC.Location = new System.Drawing.Point(8, 12);
            this.grpHTC.Name = "grpHTC";
            this.grpHTC.Size = new System.Drawing.Size(300, 52);
            this.grpHTC.TabIndex = 7;
            this.grpHTC.TabStop = false;
            this.grpHTC.Text = "Pick Your HTC Device";
            // 
            // cmbHTC
            // 
            this.cmbHTC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHTC.FormattingEnabled = true;
            this.cmbHTC.Location = new System.Drawing.Point(6, 19);
            this.cmbHTC.Name = "cmbHTC";
            this.cmbHTC.Size = new System.Drawing.Size(288, 21);
            this.cmbHTC.TabIndex = 0;
            // 
            // tabLG
            // 
            this.tabLG.Controls.Add(this.cmdLG);
            this.tabLG.Controls.Add(this.grpLG);
            this.tabLG.Location = new System.Drawing.Point(4, 22);
            this.tabLG.Name = "tabLG";
            this.tabLG.Size = new System.Drawing.Size(1008, 511);
            this.tabLG.TabIndex = 5;
            this.tabLG.Text = "LG";
            this.tabLG.UseVisualStyleBackColor = true;
            // 
            // cmdLG
            // 
            this.cmdLG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLG.Location = new System.Drawing.Point(890, 464);
            this.cmdLG.Name = "cmdLG";
            this.cmdLG.Size = new System.Drawing.Size(110, 35);
            this.cmdLG.TabIndex = 8;
            this.cmdLG.Text = "Finish";
            this.cmdLG.UseVisualStyleBackColor = true;
            this.cmdLG.Click += new System.EventHandler(this.cmdLG_Click);
            // 
            // grpLG
            // 
            this.grpLG.Controls.Add(this.cmbLG);
            this.grpLG.Location = new System.Drawing.Point(8, 12);
            this.grpLG.Name = "grpLG";
            this.grpLG.Size = new System.Drawing.Size(300, 52);
            this.grpLG.TabIndex = 7;
            this.grpLG.TabStop = false;
            this.grpLG.Text = "Pick Your LG Device";
            // 
            // cmbLG
            // 
            this.cmbLG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLG.FormattingEnabled = true;
            this.cmbLG.Location = new System.Drawing.Point(6, 19);
            this.cmbLG.Name = "cmbLG";
            this.cmbLG.Size = new System.Drawing.Size(288, 21);
            this.cmbLG.TabIndex = 0;
            // 
            // tabMicrosoft
            // 
            this.tabMicrosoft.Controls.Add(this.cmdMicrosoft);
            this.tabMicrosoft.Controls.Add(this.grpMicrosoft);
            this.tabMicrosoft.Location = new System.Drawing.Point(4, 22);
            this.tabMicrosoft.Name = "tabMicrosoft";
            this.tabMicrosoft.Size = new System.Drawing.Size(1008, 511);
            this.tabMicrosoft.TabIndex = 6;
            this.tabMicrosoft.Text = "Microsoft";
            this.tabMicrosoft.UseVisualStyleBackColor = true;
            // 
            // cmdMicrosoft
            // 
            this.cmdMicrosoft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdMicrosoft.Location = new System.Drawing.Point(890, 464);
            this.cmdMicrosoft.Name = "cmdMicrosoft";
            this.cmdMicrosoft.Size = new System.Drawing.Size(110, 35);
            this.cmdMicrosoft.TabIndex = 8;
            this.cmdMicrosoft.Text = "Finish";
            this.cmdMicrosoft.UseVisualStyleBackColor = true;
            this.cmdMicrosoft.Click += new System.EventHandler(this.cmdMicrosoft_Click);
            // 
            // grpMicrosoft
            // 
            this.grpMicrosoft.Controls.Add(this.cmbMicrosoft);
            this.grpMicrosoft.Location = new System.Drawing.Point(8, 12);
            this.grpMicrosoft.Name = "grpMicrosoft";
            this.grpMicrosoft.Size = new System.Drawing.Size(300, 52);
            this.grpMicrosoft.TabIndex = 7;
            this.grpMicrosoft.TabStop = false;
            this.grpMicrosoft.Text = "Pick Your Microsoft Device";
            // 
            // cmbMicrosoft
            // 
            this.cmbMicrosoft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMicrosoft.FormattingEnabled = true;
            this.cmbMicrosoft.Location = new System.Drawing.Point(6, 19);
            this.cmbMicrosoft.Name = "cmbMicrosoft";
            this.cmbMicrosoft.Size = new System.Drawing.Size(288, 21);
            this.cmbMicrosoft.TabIndex = 0;
            // 
            // tabMotorola
            // 
            this.tabMotorola.Controls.Add(this.cmdMotorola);
            this.tabMotorola.Controls.Add(this.grpMotorola);
            this.tabMotorola.Location = new System.Drawing.Point(4, 22);
            this.tabMotorola.Name = "tabMotorola";
            this.tabMotorola.Size = new System.Drawing.Size(1008, 511);
            this.tabMotorola.TabIndex = 7;
            this.tabMotorola.Text = "Motorola";
            this.tabMotorola.UseVisualStyleBackColor = true;
            // 
            // cmdMotorola
            // 
            this.cmdMotorola.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdMotorola.Location = new System.Drawing.Point(890, 464);
            this.cmdMotorola.Name = "cmdMotorola";
            this.cmdMotorola.Size = new System.Drawing.Size(110, 35);
            this.cmdMotorola.TabIndex = 8;
            this.cmdMotorola.Text = "Finish";
            this.cmdMotorola.UseVisualStyleBackColor = true;
            this.cmdMotorola.Click += new System.EventHandler(this.cmdMotorola_Click);
            // 
            // grpMotorola
            // 
            this.grpMotorola.Controls.Add(this.cmbMotorola);
            this.grpMotorola.Location = new System.Drawing.Point(8, 12);
            this.grpMotorola.Name = "grpMotorola";
            this.grpMotorola.Size = new System.Drawing.Size(300, 52);
            this.grpMotorola.TabIndex = 7;
            this.grpMotorola.TabStop = false;
            this.grpMotorola.Text = "Pick Your Motorola Device";
            // 
            // cmbMotorola
            // 
            this.cmbMotorola.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotorola.FormattingEnabled = true;
            this.cmbMotorola.Location = new System.Drawing.Point(6, 19);
            this.cmbMotorola.Name = "cmbMotorola";
            this.cmbMotorola.Size = new System.Drawing.Size(288, 21);
            this.cmbMotorola.TabIndex = 0;
            // 
            // tabNintendo
            // 
            this.tabNintendo.Controls.Add(this.cmdNintendo);
            this.tabNintendo.Controls.Add(this.grpNintendo);
            this.tabNintendo.Location = new System.Drawing.Point(4, 22);
            this.tabNintendo.Name = "tabNintendo";
            this.tabNintendo.Size = new System.Drawing.Size(1008, 511);
            this.tabNintendo.TabIndex = 8;
            this.tabNintendo.Text = "Nintendo";
            this.tabNintendo.UseVisualStyleBackColor = true;
            // 
            // cmdNintendo
            // 
            this.cmdNintendo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNintendo.Location = new System.Drawing.Point(890, 464);
            this.cmdNintendo.Name = "cmdNintendo";
            this.cmdNintendo.Size = new System.Drawing.Size(110, 35);
            this.cmdNintendo.TabIndex = 8;
            this.cmdNintendo.Text = "Finish";
            this.cmdNintendo.UseVisualStyleBackColor = true;
            this.cmdNintendo.Click += new System.EventHandler(this.cmdNintendo_Click);
            // 
            // grpNintendo
            // 
            this.grpNintendo.Controls.Add(this.cmbNintendo);
            this.grpNintendo.Location = new System.Drawing.Point(8, 12);
            this.grpNintendo.Name = "grpNintendo";
            this.grpNintendo.Size = new System.Drawing.Size(300, 52);
            this.grpNintendo.TabIndex = 7;
            this.grpNintendo.TabStop = false;
            this.grpNintendo.Text = "Pick Your Nintendo Device";
            // 
            // cmbNintendo
            // 
            this.cmbNintendo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNintendo.FormattingEnabled = true;
            this.cmbNintendo.Location = new System.Drawing.Point(6, 19);
            this.cmbNintendo.Name = "cmbNintendo";
            this.cmbNintendo.Size = new System.Drawing.Size(288, 21);
            this.cmbNintendo.TabIndex = 0;
            // 
            // tabNokia
            // 
            this.tabNokia.Controls.Add(this.cmdNokia);
            this.tabNokia.Controls.Add(this.grpNokia);
            this.tabNokia.Location = new System.Drawing.Point(4, 22);
            this.tabNokia.Name = "tabNokia";
            this.tabNokia.Size = new System.Drawing.Size(1008, 511);
            this.tabNokia.TabIndex = 9;
            this.tabNokia.Text = "Nokia";
            this.tabNokia.UseVisualStyleBackColor = true;
            // 
            // cmdNokia
            // 
            this.cmdNokia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNokia.Location = new System.Drawing.Point(890, 464);
            this.cmdNokia.Name = "cmdNokia";
            this.cmdNokia.Size = new System.Drawing.Size(110, 35);
            this.cmdNokia.TabIndex = 8;
            this.cmdNokia.Text = "Finish";
            this.cmdNokia.UseVisualStyleBackColor = true;
            this.cmdNokia.Click += new System.EventHandler(this.cmdNokia_Click);
            // 
            // grpNokia
            // 
            this.grpNokia.Controls.Add(this.cmbNokia);
            this.grpNokia.Location = new System.Drawing.Point(8, 12);
            this.grpNokia.Name = "grpNokia";
            this.grpNokia.Size = new System.Drawing.Size(300, 52);
            this.grpNokia.TabIndex = 7;
            this.grpNokia.TabStop = false;
            this.grpNokia.Text = "Pick Your Nokia Device";
            // 
            // cmbNokia
            // 
            this.cmbNokia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNokia.FormattingEnabled = true;
            this.cmbNokia.Location = new System.Drawing.Point(6, 19);
            this.cmbNokia.Name = "cmbNokia";
            this.cmbNokia.Size = new System.Drawing.Size(288, 21);
            this.cmbNokia.TabIndex = 0;
            // 
            // tabPalm
            // 
            this.tabPalm.Controls.Add(this.cmdPalm);
            this.tabPalm.Controls.Add(this.grpPalm);
            this.tabPalm.Location = new System.Drawing.Point(4, 22);
            this.tabPalm.Name = "tabPalm";
            this.tabPalm.Size = new System.Drawing.Size(1008, 511);
            this.tabPalm.TabIndex = 13;
            this.tabPalm.Text = "Palm";
            this.tabPalm.UseVisualStyleBackColor = true;
            // 
            // cmdPalm
            // 
            this.cmdPalm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPalm.Location = new System.Drawing.Point(890, 464);
            this.cmdPalm.Name = "cmdPalm";
            this.cmdPalm.Size = new System.Drawing.Size(110, 35);
            this.cmdPalm.TabIndex = 10;
            this.cmdPalm.Text = "Finish";
            this.cmdPalm.UseVisualStyleBackColor = true;
            this.cmdPalm.Click += new System.EventHandler(this.cmdPalm_Click);
            // 
            // grpPalm
            // 
            this.grpPalm.Controls.Add(this.cmbPalm);
            this.grpPalm.Location = new System.Drawing.Point(8, 12);
            this.grpPalm.Name = "grpPalm";
            this.grpPalm.Size = new System.Drawing.Size(300, 52);
            this.grpPalm.TabIndex = 9;
            this.grpPalm.TabStop = false;
            this.grpPalm.Text = "Pick Your Palm Device";
            // 
            // cmbPalm
            // 
            this.cmbPalm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPalm.FormattingEnabled = true;
            this.cmbPalm.Location = new System.Drawing.Point(6, 19);
            this.cmbPalm.Name = "cmbPalm";
            this.cmbPalm.Size = new System.Drawing.Size(288, 21);
            this.cmbPalm.TabIndex = 0;
            // 
            // tabRim
            // 
            this.tabRim.Controls.Add(this.cmdRim);
            this.tabRim.Controls.Add(this.grpRim);
            this.tabRim.Location = new System.Drawing.Point(4, 22);
            this.tabRim.Name = "tabRim";
            this.tabRim.Size = new System.Drawing.Size(1008, 511);
            this.tabRim.TabIndex = 10;
            this.tabRim.Text = "RIM";
            this.tabRim.UseVisualStyleBackColor = true;
            // 
            // cmdRim
            // 
            this.cmdRim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRim.Location = new System.Drawing.Point(890, 464);
            this.cmdRim.Name = "cmdRim";
            this.cmdRim.Size = new System.Drawing.Size(110, 35);
            this.cmdRim.TabIndex = 8;
            this.cmdRim.Text = "Finish";
            this.cmdRim.UseVisualStyleBackColor = true;
            this.cmdRim.Click += new System.EventHandler(this.cmdRim_Click);
            // 
            // grpRim
            // 
            this.grpRim.Controls.Add(this.cmbRim);
            this.grpRim.Location = new System.Drawing.Point(8, 12);
            this.grpRim.Name = "grpRim";
            this.grpRim.Size = new System.Drawing.Size(300, 52);
            this.grpRim.TabIndex = 7;
            this.grpRim.TabStop = false;
            this.grpRim.Text = "Pick Your RIM Device";
            // 
            // cmbRim
            // 
            this.cmbRim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRim.FormattingEnabled = true;
            this.cmbRim.Location = new System.Drawing.Point(6, 19);
            this.cmbRim.Name = "cmbRim";
            this.cmbRim.Size = new System.Drawing.Size(288, 21);
            this.cmbRim.TabIndex = 0;
            // 
            // tabSamsung
            // 
            this.tabSamsung.Controls.Add(this.cmdSamsung);
            this.tabSamsung.Controls.Add(this.grpSamsung);
            this.tabSamsung.Location = new System.Drawing.Point(4, 22);
            this.tabSamsung.Name = "tabSamsung";
            this.tabSamsung.Size = new System.Drawing.Size(1008, 511);
            this.tabSamsung.TabIndex = 11;
            this.tabSamsung.Text = "Samsung";
            this.tabSamsung.UseVisualStyleBackColor = true;
            // 
            // cmdSamsung
            // 
            this.cmdSamsung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSamsung.Location = new System.Drawing.Point(890, 464);
            this.cmdSamsung.Name = "cmdSamsung";
            this.cmdSamsung.Size = new System.Drawing.Size(110, 35);
            this.cmdSamsung.TabIndex = 8;
            this.cmdSamsung.Text = "Finish";
            this.cmdSamsung.UseVisualStyleBackColor = true;
            this.cmdSamsung.Click += new System.EventHandler(this.cmdSamsung_Click);
            // 
            // grpSamsung
            // 
            this.grpSamsung.Controls.Add(this.cmbSamsung);
            this.grpSamsung.Location = new System.Drawing.Point(8, 12);
            this.grpSamsung.Name = "grpSamsung";
            this.grpSamsung.Size = new System.Drawing.Size(300, 52);
            this.grpSamsung.TabIndex = 7;
            this.grpSamsung.TabStop = false;
            this.grpSamsung.Text = "Pick Your Samsung Device";
            // 
            // cmbSamsung
            // 
            this.cmbSamsung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSamsung.FormattingEnabled = true;
            this.cmbSamsung.Location = new System.Drawing.Point(6, 19);
            this.cmbSamsung.Name = "cmbSamsung";
            this.cmbSamsung.Size = new System.Drawing.Size(288, 21);
            this.cmbSamsung.TabIndex = 0;
            // 
            // tabSony
            // 
            this.tabSony.Controls.Add(this.cmdSony);
            this.tabSony.Controls.Add(this.grpSony);
            this.tabSony.Controls.Add(this.grpPSP);
            this.tabSony.Location = new System.Drawing.Point(4, 22);
            this.tabSony.Name = "tabSony";
            this.tabSony.Size = new System.Drawing.Size(1008, 511);
            this.tabSony.TabIndex = 12;
            this.tabSony.Text = "Sony";
            this.tabSony.UseVisualStyleBackColor = true;
            // 
            // cmdSony
            // 
            this.cmdSony.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSony.Location = new System.Drawing.Point(890, 464);
            this.cmdSony.Name = "cmdSony";
            this.cmdSony.Size = new System.Drawing.Size(110, 35);
            this.cmdSony.TabIndex = 6;
            this.cmdSony.Text = "Finish";
            this.cmdSony.UseVisualStyleBackColor = true;
            this.cmdSony.Click += new System.EventHandler(this.cmdSony_Click);
            // 
            // grpSony
            // 
            this.grpSony.Controls.Add(this.cmbSony);
            this.grpSony.Location = new System.Drawing.Point(8, 12);
            this.grpSony.Name = "grpSony";
            this.grpSony.Size = new System.Drawing.Size(300, 52);
            this.grpSony.TabIndex = 1;
            this.grpSony.TabStop = false;
            this.grpSony.Text = "Pick Your Sony Device";
            // 
            // cmbSony
            // 
            this.cmbSony.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSony.FormattingEnabled = true;
            this.cmbSony.Location = new System.Drawing.Point(6, 19);
            this.cmbSony.Name = "cmbSony";
            this.cmbSony.Size = new System.Drawing.Size(288, 21);
            this.cmbSony.TabIndex = 0;
            this.cmbSony.SelectedIndexChanged += new System.EventHandler(this.cmbSony_SelectedIndexChanged);
            // 
            // grpPSP
            // 
            this.grpPSP.Controls.Add(this.grpPSPDir);
            this.grpPSP.Controls.Add(this.grpPSPFw);
            this.grpPSP.Location = new System.Drawing.Point(8, 70);
            this.grpPSP.Name = "grpPSP";
            this.grpPSP.Size = new System.Drawing.Size(300, 319);
            this.grpPSP.TabIndex = 1;
            this.grpPSP.TabStop = false;
            this.grpPSP.Text = "PSP Settings";
            // 
            // grpPSPDir
            // 
            this.grpPSPDir.Controls.Add(this.cmbPSPDir);
            this.grpPSPDir.Controls.Add(this.chkPSPDir);
            this.grpPSPDir.Controls.Add(this.cmdPSPDir);
            this.grpPSPDir.Controls.Add(this.lblPSPDir1);
            this.grpPSPDir.Controls.Add(this.lblPSPDirNotFound);
            this.grpPSPDir.Controls.Add(this.lblPSPDirFound);
            this.grpPSPDir.Controls.Add(this.lblPSPDirSearching);
            this.grpPSPDir.Location = new System.Drawing.Point(6, 116);
            this.grpPSPDir.Name = "grpPSPDir";
            this.grpPSPDir.Size = new System.Drawing.Size(288, 196);
            this.grpPSPDir.TabIndex = 1;
            this.grpPSPDir.TabStop = false;
            this.grpPSPDir.Text = "PSP Directory";
            // 
            // cmbPSPDir
            // 
            this.cmbPSPDir.Enabled = false;
            this.cmbPSPDir.FormattingEnabled = true;
            this.cmbPSPDir.Items.AddRange(new object[] {
            "A:\\VIDEO",
            "B:\\VIDEO",
            "C:\\VIDEO",
            "D:\\VIDEO",
            "E:\\VIDEO",
            "F:\\VIDEO",
            "G:\\VIDEO",
            "H:\\VIDEO",
            "I:\\VIDEO",
            "J:\\VIDEO",
            "K:\\VIDEO",
            "L:\\VIDEO",
            "M:\\VIDEO",
            "N:\\VIDEO",
            "O:\\VIDEO",
            "P:\\VIDEO",
            "Q:\\VIDEO",
            "R:\\VIDEO",
            "S:\\VIDEO",
            "T:\\VIDEO",
            "U:\\VIDEO",
            "V:\\VIDEO",
            "W:\\VIDEO",
            "X:\\VIDEO",
            "Y:\\VIDEO",
            "Z:\\VIDEO"});
            this.cmbPSPDir.Location = new System.Drawing.Point(6, 167);
            this.cmbPSPDir.Name = "cmbPSPDir";
            this.cmbPSPDir.Size = new System.Drawing.Size(276, 21);
            this.cmbPSPDir.TabIndex = 6;
            // 
            // chkPSPDir
            // 
            this.chkPSPDir.AutoSize = true;
            this.chkPSPDir.Location = new System.Drawing.Point(6, 144);
            this.chkPSPDir.Name = "chkPSPDir";
            this.chkPSPDir.Size = new System.Drawing.Size(151, 17);
            this.chkPSPDir.TabIndex = 5;
            this.chkPSPDir.Text = "Manually Specify Directory";
            this.chkPSPDir.UseVisualStyleBackColor = true;
            this.chkPSPDir.CheckedChanged += new System.EventHandler(this.chkPSPDir_CheckedChanged);
            // 
            // cmdPSPDir
            // 
            this.cmdPSPDir.Location = new System.Drawing.Point(88, 92);
            this.cmdPSPDir.Name = "cmdPSPDir";
            this.cmdPSPDir.Size = new System.Drawing.Size(110, 35);
            this.cmdPSPDir.TabIndex = 4;
            this.cmdPSPDir.Text = "Search for PSP";
            this.cmdPSPDir.UseVisualStyleBackColor = true;
            this.cmdPSPDir.Click += new System.EventHandler(this.cmdPSPDir_Click);
            // 
            // lblPSPDir1
            // 
            this.lblPSPDir1.Location = new System.Drawing.Point(6, 66);
            this.lblPSPDir1.Name = "lblPSPDir1";
            this.lblPSPDir1.Size = new System.Drawing.Size(272, 17);
            this.lblPSPDir1.TabIndex = 3;
            this.lblPSPDir1.Text = "Connect your PSP to your PC and click search button";
            this.lblPSPDir1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPSPDirNotFound
            // 
            this.lblPSPDirNotFound.AutoSize = true;
            this.lblPSPDirNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPSPDirNotFound.Location = new System.Drawing.Point(6, 42);
            this.lblPSPDirNotFound.Name = "lblPSPDirNotFound";
            this.lblPSPDirNotFound.Size = new System.Drawing.Size(94, 13);
            this.lblPSPDirNotFound.TabIndex = 2;
            this.lblPSPDirNotFound.Text = "PSP Not Found";
            this.lblPSPDirNotFound.Visible = false;
            // 
            // lblPSPDirFound
            // 
            this.lblPSPDirFound.AutoSize = true;
            this.lblPSPDirFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPSPDirFound.Location = new System.Drawing.Point(6, 29);
            this.lblPSPDirFound.Name = "lblPSPDirFound";
            this.lblPSPDirFound.Size = new System.Drawing.Size(70, 13);
            this.lblPSPDirFound.TabIndex = 1;
            this.lblPSPDirFound.Text = "PSP Found";
            this.lblPSPDirFound.Visible = false;
            // 
            // lblPSPDirSearching
            // 
            this.lblPSPDirSearching.AutoSize = true;
            this.lblPSPDirSearching.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPSPDirSearching.Location = new System.Drawing.Point(6, 16);
            this.lblPSPDirSearching.Name = "lblPSPDirSearching";
            this.lblPSPDirSearching.Size = new System.Drawing.Size(111, 13);
            this.lblPSPDirSearching.TabIndex = 0;
            this.lblPSPDirSearching.Text = "Searching for PSP";
            // 
            // grpPSPFw
            // 
            this.grpPSPFw.Controls.Add(this.lblPSPFw2);
            this.grpPSPFw.Controls.Add(this.lblPSPFw1);
            this.grpPSPFw.Controls.Add(this.cmbPSPFw);
            this.grpPSPFw.Location = new System.Drawing.Point(6, 22);
            this.grpPSPFw.Name = "grpPSPFw";
            this.grpPSPFw.Size = new System.Drawing.Size(288, 88);
            this.grpPSPFw.TabIndex = 0;
            this.grpPSPFw.TabStop = false;
            this.grpPSPFw.Text = "PSP Firmware Version";
            // 
            // lblPSPFw2
            // 
            this.lblPSPFw2.Location = new System.Drawing.Point(6, 63);
            this.lblPSPFw2.Name = "lblPSPFw2";
            this.lblPSPFw2.Size = new System.Drawing.Size(276, 13);
            this.lblPSPFw2.TabIndex = 2;
            this.lblPSPFw2.Text = "Settings > System Settings > System Information";
            this.lblPSPFw2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPSPFw1
            // 
            this.lblPSPFw1.Location = new System.Drawing.Point(6, 45);
            this.lblPSPFw1.Name = "lblPSPFw1";
            this.lblPSPFw1.Size = new System.Drawing.Size(276, 13);
            this.lblPSPFw1.TabIndex = 1;
            this.lblPSPFw1.Text = "Find your firmware version in the PSP XMB by going to:";
            this.lblPSPFw1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmbPSPFw
            // 
            this.cmbPSPFw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPSPFw.FormattingEnabled = true;
            this.cmbPSPFw.Items.AddRange(new object[] {
            "6.31",
            "6.30",
            "6.20",
            "6.10",
            "6.00",
            "5.70",
            "5.55",
            "5.51",
            "5.50",
            "5.05",
            "5.03",
            "5.02",
            "5.01",
            "5.00",
            "4.20",
            "4.05",
            "4.01",
            "4.00",
            "3.96",
            "3.95",
            "3.93",
            "3.90",
            "3.80",
            "3.73",
            "3.72",
            "3.71",
            "3.70",
            "3.60",
            "3.52",
            "3.51",
            "3.50",
            "3.40",
            "3.30",
            "3.11",
            "3.10",
            "3.03",
            "3.02",
            "3.01",
            "3.00",
            "2.82",
            "2.81",
            "2.80",
            "2.71",
            "2.70",
            "2.60",
            "2.50",
            "2.01",
            "2.00",
            "1.52",
            "1.51",
            "1.50",
            "1.00"});
            this.cmbPSPFw.Location = new System.Drawing.Point(85, 19);
            this.cmbPSPFw.Name = "cmbPSPFw";
            this.cmbPSPFw.Size = new System.Drawing.Size(121, 21);
            this.cmbPSPFw.TabIndex = 0;
            this.cmbPSPFw.SelectedIndexChanged += new System.EventHandler(this.cmbPSPFw_SelectedIndexChanged);
            // 
            // webHome
            // 
            this.webHome.Location = new System.Drawing.Point(12, 543);
            this.webHome.Name = "webHome";
            this.webHome.Size = new System.Drawing.Size(992, 79);
            this.webHome.TabIndex = 4;
            // 
            // FirstRunForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1016, 704);
            this.Controls.Add(this.webHome);
            this.Controls.Add(this.tabFirstRun);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 570);
            this.Name = "FirstRunForm";
            this.Text = "Initial Setup";
            this.TopMost = true;
            this.grpApple.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIpodModel)).EndInit();
            this.tabFirstRun.ResumeLayout(false);
            this.tabApple.ResumeLayout(false);
            this.tabHTC.ResumeLayout(false);
            this.grpHTC.ResumeLayout(false);
            this.tabLG.ResumeLayout(false);
            this.grpLG.ResumeLayout(false);
            this.tabMicrosoft.ResumeLayout(false);
            this.grpMicrosoft.ResumeLayout(false);
            this.tabMotorola.ResumeLayout(false);
            this.grpMotorola.ResumeLayout(false);
            this.tabNintendo.ResumeLayout(false);
            this.grpNintendo.ResumeLayout(false);
            this.tabNokia.ResumeLayout(false);
            this.grpNokia.ResumeLayout(false);
            this.tabPalm.ResumeLayout(false);
            this.grpPalm.ResumeLayout(false);
            this.tabRim.ResumeLayout(false);
            this.grpRim.ResumeLayout(false);
            this.tabSamsung.ResumeLayout(false);
            this.grpSamsung.ResumeLayout(false);
            this.tabSony.ResumeLayout(false);
            this.grpSony.ResumeLayout(false);
            this.grpPSP.ResumeLayout(false);
            this.grpPSPDir.ResumeLayout(false);
            this.grpPSPDir.PerformLayout();
            this.grpPSPFw.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
