/*
 * Runs the main window of a video converter. It shows controls for conversion, queue, libraries,
 * downloads, log and settings, and hosts embedded browser pages for a start screen, an import step
 * and a conversion wizard. User actions go to the ConversionController held in engine, and the
 * public setters and list methods expose the controls for that controller to call. Pages make
 * requests by changing their document title: the TitleChanged handlers read parameters from the
 * page address with QueryValue and act on them. SaveSettings pushes every setting field at once on
 * change, on folder browse and on close, and a timer can scan a watched folder for videos changed
 * within its delay.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Reflection;

using Skybound.Gecko;

using System.IO;

using Shell32;
using Zalnetra.Win32.Shell;


namespace Zalnetra
{
    public partial class MainForm : System.Windows.Forms.Form
    {
       

        /// <summary>
        /// Builds the query for the next normal-wizard page from the version label and the clip
        /// length, then picks the page from the steps setting. "Show All Steps" opens page 2 with
        /// container, codecs, size and aspect, so 640 and 480 become res=640x480. "Skip Step 2"
        /// opens page 3 with skip=O, and "Skip Steps 2 and 3" opens page 4 with skip=OT. Nothing is
        /// sent while the power tab is selected, or when the steps text matches none of the three
        /// options.
        /// </summary>
        public void NavigateWizard(string container, string videoOption, string audioOption, string length, string width, string height, string aspect)
        {
            // The version and length head every variant, for example ?version=5.01&length=60, and
            // the branches below append to it.
            string query = "?version=" + labelVersion.Text + "&length=" + length;

            if (tabControlWizard.SelectedTab == tabNormal1)
            {
                if (comboBoxSteps.Text == "Show All Steps")
                {
                    query = query + "&con=" + container + "&vco=" + videoOption + "&aco=" + audioOption + "&res=" + width + "x" + height + "&asp=" + aspect;
                    _webBrowser.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/videowizard/normal/2.php" + query);
                    return;
                }
                if (comboBoxSteps.Text == "Skip Step 2")
                {
                    query = query + "&skip=O";
                    _webBrowser.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/videowizard/normal/3.php" + query);
                    // A skipped step still needs its sidebar title, so the titles of skipped steps
                    // are made visible and the step-1 highlight is cleared.
                    this.panelBackStep1.BackColor = System.Drawing.Color.Transparent;
                    this.labelTitle2.Visible = true;
                    return;
                }
                if (comboBoxSteps.Text == "Skip Steps 2 and 3")
                {
                    query = query + "&skip=OT";
                    _webBrowser.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/videowizard/normal/4.php" + query);
                    this.panelBackStep1.BackColor = System.Drawing.Color.Transparent;
                    this.labelTitle2.Visible = true;
                    this.labelTitle3.Visible = true;
                    return;
                }
            }
        }


        /// <summary>
        /// Resets one wizard's display before a new run. "normal" hides the step panels and titles,
        /// blanks the classic summary labels and prompt, clears highlight colours and selects the
        /// first normal tab. "power" blanks the power summary labels and selects the first power
        /// tab. Any other string changes nothing.
        /// </summary>
        private void init_wizard(string t)
        {
            if (t == "normal")
            {
                this.panelBackStep1.Visible = false;
                this.labelTitle2.Visible = false;
                this.labelTitle3.Visible = false;
                this.labelClassic.Visible = false;
                this.labelClassicType.Text = "";
                this.labelClassicDestination.Text = "";
                this.labelClassicSource.Text = "";
                this.textboxPrompt.Text = "";
                this.panelBackStep1.BackColor = System.Drawing.Color.Transparent;
                this.labelTitle2.BackColor = System.Drawing.Color.Transparent;
                this.labelTitle3.BackColor = System.Drawing.Color.Transparent;
                this.labelClassic.BackColor = System.Drawing.Color.Transparent;
                this.tabControlWizard.SelectedTab = tabNormal1;
            }
            if (t == "power")
            {
                this.labelPower2Type.Text = "";
                this.labelPower2Source.Text = "";
                this.labelPower3Size.Text = "";
                this.tabControlWizard.SelectedTab = tabPower1;
            }
        }

        /// <summary>
        /// Clears the chosen wizard's state, then loads the entry page that matches the wizard mode
        /// text: Prompt, Normal or Power. The product path segment comes from get_product and the
        /// version query from get_url. A mode text matching none of the three loads no page, though
        /// init_wizard has already run.
        /// </summary>
        private void StartWizard(string t)
        {
            init_wizard(t);

            if (comboBoxWizardMode.Text == "Prompt")
            {
                _webBrowser.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/videowizard/index.php" + get_url());
            }

            if (comboBoxWizardMode.Text == "Normal")
            {
                _webBrowser.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/videowizard/normal/1.php" + get_url());
            }

            if (comboBoxWizardMode.Text == "Power")
            {
                _webBrowser.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/videowizard/power/1.php" + get_url());
            }
        }

        /// <summary>
        /// Puts the wizard options back to their first entries with a zero audio delay before each
        /// wizard start. StartConvert later reads these controls to fill in the decoder, sync and
        /// clip-length values.
        /// </summary>
        private void wizard_load()
        {
            this.comboBoxDecoder.SelectedIndex = 0;
            this.comboBoxSync.SelectedIndex = 0;
            this.numericUpDownAudioDelay.Text = "0";
            this.comboBoxClipLength.SelectedIndex = 0;
            this.groupBoxOptions.Visible = true;
        }


        /// <summary>
        /// Converts wizardSource with the wizard's choices. It reads every field of the device's
        /// "VideoWizard" profile and overwrites only the fields that the wizard choices or option
        /// controls decide. It then writes the whole profile back with UpdateProfile and opens the
        /// source with that profile. Reading first means fields the wizard does not touch, such as
        /// crop, pad, threads and audio channels, keep their stored values. wizardSource must
        /// already be set by the Select Source page.
        /// </summary>
        private void StartConvert(string format, string resolution, string quality, string flags, string audioQuality)
        {
            // The destination combo names the device whose profile set is read and updated, and
            // the same name is passed to OpenFileWithOptions.
            string device = comboBoxDestination.Text;
            string profileName = "VideoWizard";
            string encoderFlow = engine.GetProfileEncoderFlow(device, profileName);
            string position = engine.GetProfilePosition(device, profileName);
            string duration = engine.GetProfileDuration(device, profileName);
            string videoCodec = engine.GetProfileVideoCodec(device, profileName);
            string videoProfile = engine.GetProfileVideoProfile(device, profileName);
            string videoLevel = engine.GetProfileVideoLevel(device, profileName);
            string videoEncodeMode = engine.GetProfileVideoEncodeMode(device, profileName);
            string videoBitrate = engine.GetProfileVideoBitrate(device, profileName);
            string videoCrf = engine.GetProfileVideoCrf(device, profileName);
            string videoCqp = engine.GetProfileVideoCqp(device, profileName);
            string videoWidth = engine.GetProfileVideoWidth(device, profileName);
            string videoHeight = engine.GetProfileVideoHeight(device, profileName);
            string aspectRatio = engine.GetProfileVideoAspectRatio(device, profileName);
            string framerate = engine.GetProfileVideoFramerate(device, profileName);
            string autoResizeMaxRes = engine.GetProfileVideoAutoResizeMaxRes(device, profileName);
            bool autoResizeMod16 = engine.IsProfileVideoAutoResizeMod16(device, profileName);
            bool autoResizeTotalPixels = engine.IsProfileVideoAutoResizeTotalPixels(device, profileName);
            string cropTop = engine.GetProfileVideoCropTop(device, profileName);
            string cropBottom = engine.GetProfileVideoCropBottom(device, profileName);
            string cropLeft = engine.GetProfileVideoCropLeft(device, profileName);
            string cropRight = engine.GetProfileVideoCropRight(device, profileName);
            string padTop = engine.GetProfileVideoPadTop(device, profileName);
            string padBottom = engine.GetProfileVideoPadBottom(device, profileName);
            string padLeft = engine.GetProfileVideoPadLeft(device, profileName);
            string padRight = engine.GetProfileVideoPadRight(device, profileName);
            string videoCli = engine.GetProfileVideoCli(device, profileName);
            string videoCli1 = engine.GetProfileVideoCli1(device, profileName);
            string videoCli2 = engine.GetProfileVideoCli2(device, profileName);
            bool aviSynthEnabled = engine.IsProfileVideoAviSynthEnabled(device, profileName);
            bool aviSynthAutoFps = engine.IsProfileVideoAviSynthAutoFps(device, profileName);
            string aviSynthManualFps = engine.GetProfileVideoAviSynthManualFps(device, profileName);
            bool aviSynthConvertFps = engine.IsProfileVideoAviSynthConvertFps(device, profileName);
            string aviSynthAudioDelay = engine.GetProfileVideoAviSynthAudioDelay(device, profileName);
            bool aviSynthSubtitles = engine.IsProfileVideoAviSynthSubtitles(device, profileName);
            string bufferSize = engine.GetProfileVideoBufferSize(device, profileName);
            string minimumBitrate = engine.GetProfileVideoMinimumBitrate(device, profileName);
            string maximumBitrate = engine.GetProfileVideoMaximumBitrate(device, profileName);
            string keyframeInterval = engine.GetProfileVideoKeyframeInterval(device, profileName);
            bool deinterlace = engine.IsProfileVideoDeinterlace(device, profileName);
            string threads = engine.GetProfileVideoThreads(device, profileName);
            bool vgaUuid = engine.IsProfileVideoVgaUuid(device, profileName);
            bool cabac = engine.IsProfileVideoCabac(device, profileName);
            string audioCodec = engine.GetProfileAudioCodec(device, profileName);
            string audioEncodeMode = engine.GetProfileAudioEncodeMode(device, profileName);
            string audioBitrate = engine.GetProfileAudioBitrate(device, profileName);
            string audioChannels = engine.GetProfileAudioChannels(device, profileName);
            string audioSampleRate = engine.GetProfileAudioSampleRate(device, profileName);
            string audioVolume = engine.GetProfileAudioVolume(device, profileName);
            string audioCli = engine.GetProfileAudioCli(device, profileName);
            // double.Parse uses the current culture and throws if the firmware label is not a
            // number, which would stop the conversion before the profile is changed.
            double firmware = double.Parse(labelFirmware.Text);

            // From here each value read from the profile is replaced by one that the engine
            // derives from device, format, resolution, quality or firmware. Codec, size and
            // bitrate therefore follow the wizard page rather than the stored profile.
            videoCodec = engine.GetVideoCodec(device, format, firmware);

            audioCodec = engine.GetAudioCodec(device, format);

            videoProfile = engine.GetVideoProfile(device, format, resolution);

            cabac = engine.HasVideoCabac(device, format);

            videoLevel = engine.GetVideoLevel(device, format, resolution);

            videoWidth = engine.GetVideoWidth(device, format, resolution, firmware);

            videoHeight = engine.GetVideoHeight(device, format, resolution, firmware);

            autoResizeMaxRes = engine.GetVideoMaxResolution(device, format, resolution);

            vgaUuid = engine.HasVideoVgaUuid(device, resolution);

            // The command line is built first and then passed through ApplySyncFix, so the sync
            // choice is applied on top of the format flags.
            videoCli = engine.GetVideoCommandLine(device, flags, format, resolution);

            videoBitrate = engine.GetVideoBitrate(device, quality, format, resolution, firmware);

            audioBitrate = engine.GetAudioBitrate(device, audioQuality, firmware);

            // The decoder combo decides the AviSynth switches and the audio delay. The delay text
            // from the numeric box is resolved against the chosen decoder.
            aviSynthEnabled = engine.IsAlternateDecoder(comboBoxDecoder.Text);

            aviSynthAutoFps = engine.IsAlternateDecoderOne(comboBoxDecoder.Text);

            aviSynthConvertFps = engine.IsDecoderOneOnly(comboBoxDecoder.Text);

            aviSynthAudioDelay = engine.ResolveDecoderOption(comboBoxDecoder.Text, numericUpDownAudioDelay.Text);

            videoCli = engine.ApplySyncFix(comboBoxSync.Text, videoCli);

            framerate = engine.GetSyncValue(comboBoxSync.Text);

            // The clip-length choice becomes the profile duration in seconds, replacing the stored
            // duration.
            duration = engine.GetClipLengthSeconds(comboBoxClipLength.Text);

            // The profile name is passed twice, as old and new name, so the existing "VideoWizard"
            // entry is updated in place rather than renamed. The argument order must match the
            // order of the profile fields exactly.
            engine.UpdateProfile(device, profileName, profileName, encoderFlow, position, duration, videoCodec, videoProfile, videoLevel, videoEncodeMode, videoBitrate, videoCrf, videoCqp,
            videoWidth, videoHeight, aspectRatio, framerate, autoResizeMaxRes, autoResizeMod16, autoResizeTotalPixels, cropTop, cropBottom, cropLeft, cropRight, padTop, padBottom, padLeft, padRight,
            videoCli, videoCli1, videoCli2, aviSynthEnabled, aviSynthAutoFps, aviSynthManualFps, aviSynthConvertFps, aviSynthAudioDelay, aviSynthSubtitles, bufferSize, minimumBitrate, maximumBitrate, keyframeInterval, deinterlace, threads,
            cabac, vgaUuid, audioCodec, audioEncodeMode, audioBitrate, audioChannels, audioSampleRate, audioVolume, audioCli);

            // The output name is the source file name without its extension, so a source named
            // clip.avi produces an output named clip.
            engine.OpenFileWithOptions(wizardSource, device, profileName, Path.GetFileNameWithoutExtension(wizardSource), "");
        }

        /// <summary>
        /// Each added device selects index 0, so the first item stays selected however many are
        /// added.
        /// </summary>
        public void AddDeviceItem(string destination)
        {
            comboBoxDevice.Items.Add(destination);
            comboBoxDevice.SelectedIndex = 0;
        }

        /// <summary>
        /// IndexOf returns -1 for a name that is not in the list, and setting SelectedIndex to -1
        /// clears the selection.
        /// </summary>
        public void SelectDeviceCategoryItem(string destination)
        {
            comboBoxDeviceCategory.SelectedIndex = comboBoxDeviceCategory.Items.IndexOf(destination);
        }

        public void SelectDeviceItem(string destination)
        {
            comboBoxDevice.SelectedIndex = comboBoxDevice.Items.IndexOf(destination);
        }

        /// <summary>
        /// Builds one download row: the name becomes the item text and six subitems follow in
        /// column order. That order must match the seven texts UpdateDownloadRowHelper writes back,
        /// where the name is column 0.
        /// </summary>
        public void AddDownloadRow(string name, string size, string downloaded, string status,
            string percentDone, string transferRate, string timeRemaining)
        {
            ListViewItem lvi = new ListViewItem(name);
            ListViewItem.ListViewSubItem lvi0 = new ListViewItem.ListViewSubItem(lvi, size);
            ListViewItem.ListViewSubItem lvi1 = new ListViewItem.ListViewSubItem(lvi, downloaded);
            ListViewItem.ListViewSubItem lvi2 = new ListViewItem.ListViewSubItem(lvi, status);
            ListViewItem.ListViewSubItem lvi3 = new ListViewItem.ListViewSubItem(lvi, percentDone);
            ListViewItem.ListViewSubItem lvi4 = new ListViewItem.ListViewSubItem(lvi, transferRate);
            ListViewItem.ListViewSubItem lvi5 = new ListViewItem.ListViewSubItem(lvi, timeRemaining);

            lvi.SubItems.Add(lvi0);
            lvi.SubItems.Add(lvi1);
            lvi.SubItems.Add(lvi2);
            lvi.SubItems.Add(lvi3);
            lvi.SubItems.Add(lvi4);
            lvi.SubItems.Add(lvi5);

            listviewDownloads.Items.Add(lvi);
        }

        /// <summary>
        /// Packs the row index and seven column texts into one string array so they can travel as a
        /// single Invoke argument. Element 0 holds the index, and elements 1 to 7 hold name through
        /// time remaining.
        /// </summary>
        public void UpdateDownloadRow(int index, string name, string size, string downloaded, string status,
            string percentDone, string transferRate, string timeRemaining)
        {
            string[] s = new string[8];
            s[0] = index.ToString();
            s[1] = name;
            s[2] = size;
            s[3] = downloaded;
            s[4] = status;
            s[5] = percentDone;
            s[6] = transferRate;
            s[7] = timeRemaining;
            // The update is marshalled to the list view's thread, so callers on worker threads can
            // report download progress.
            InvokeUpdateRow(s);
        }

        /// <summary>
        /// Runs on the UI thread through InvokeUpdateRow. The row number is parsed back from
        /// element 0 and must be a valid index in listviewDownloads. buttonDownloadRemove_Click
        /// removes rows from this list.
        /// </summary>
        private void UpdateDownloadRowHelper(object data)
        {
            // Parse the data into it's little pieces.
            string[] rowdata = (string[])data;
            int row = int.Parse(rowdata[0]);
            System.Windows.Forms.ListViewItem RowData = listviewDownloads.Items[row];


            // Update a row witth new data.
            for (int index = 0; index < 7; index++)
            {
                // Column k takes element k+1, so column 0 (the name) gets rowdata[1] and column 6
                // (time remaining) gets rowdata[7].
                RowData.SubItems[index].Text = rowdata[index + 1];
            }
            // Invalidate makes the list repaint so the new texts appear at once.
            listviewDownloads.Invalidate();
        }

        /// <summary>
        /// Invoke blocks the caller until UpdateDownloadRowHelper has finished on the UI thread. A
        /// new delegate is stored in updateRowHandler on every call.
        /// </summary>
        private void InvokeUpdateRow(string[] rowdata)
        {
            updateRowHandler = new UpdateItemDelegate(UpdateDownloadRowHelper);
            this.listviewDownloads.Invoke(updateRowHandler, new object[] { rowdata });
        }


        /// <summary>
        /// Each log method writes only while the logging checkbox is ticked. Messages sent while it
        /// is off are dropped, not buffered.
        /// </summary>
        public void AppendLog(string status)
        {
            if (checkboxLogging.Checked == true)
            {
                
                    richtextboxLogger.AppendText(status);
            }
        }

        public void AppendLogLine(string status)
        {
            if (checkboxLogging.Checked == true)
            {
                
                   richtextboxLogger.AppendText(status + Environment.NewLine);
            }
        }

        /// <summary>
        /// Prefixes the line with hour, minute, second and millisecond, without zero padding.
        /// 9:05:03.007 is written as "[9:5:3:7] ".
        /// </summary>
        public void AppendTimestampedLog(string status)
        {
            if (checkboxLogging.Checked == true)
            {
                string tmsg;
                tmsg = "[" + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second + ":" + DateTime.Now.Millisecond + "] ";
                richtextboxLogger.AppendText(tmsg + status + Environment.NewLine);
            }
        }

        /// <summary>
        /// The bold font is set as the selection font before appending and reset to the plain style
        /// afterwards, so only this message is bold.
        /// </summary>
        public void AppendBoldLog(string status)
        {
            if (checkboxLogging.Checked == true)
            {
               
                    richtextboxLogger.SelectionFont = new Font(richtextboxLogger.Font, richtextboxLogger.Font.Style | FontStyle.Bold);
                    richtextboxLogger.AppendText(status + Environment.NewLine);
                    richtextboxLogger.SelectionFont = new Font(richtextboxLogger.Font, richtextboxLogger.Font.Style);
                
                
            }
        }

        /// <summary>
        /// Like AppendBoldLog but also red. Colour and font go back to black and plain after the
        /// append so later messages are unaffected.
        /// </summary>
        public void AppendErrorLog(string status)
        {
            if (checkboxLogging.Checked == true)
            {
                
                    richtextboxLogger.SelectionFont = new Font(richtextboxLogger.Font, richtextboxLogger.Font.Style | FontStyle.Bold);
                    richtextboxLogger.SelectionColor = Color.Red;
                    richtextboxLogger.AppendText(status + Environment.NewLine);
                    richtextboxLogger.SelectionFont = new Font(richtextboxLogger.Font, richtextboxLogger.Font.Style);
                    richtextboxLogger.SelectionColor = Color.Black;
                
            }
        }

        /// <summary>
        /// Opens the shell folder browser and returns the chosen folder's path. If the dialog is
        /// cancelled it returns null, and the initial path comes back unchanged, so callers can
        /// assign the result directly.
        /// </summary>
        private string GetFolder(string initialpath)
        {
            Shell32.ShellClass sh = new ShellClass();

            Folder2 f = (Folder2)(Shell32.Folder)sh.BrowseForFolder(0,
                "Select a directory.", 0, Missing.Value);

            if (f != null)
                initialpath = f.Self.Path;

            return initialpath;
        }

        public void SetBalloonText(string destination)
        {
            _notifyIcon.Text = destination;
        }

        /// <summary>
        /// SetTop, SetLeft, SetWidth and SetHeight move the window. Their values match what
        /// MainForm_FormClosing hands to SetWindowBounds.
        /// </summary>
        public void SetTop(int t)
        {
            base.Top = t;
        }

        public void SetLeft(int t)
        {
            base.Left = t;
        }

        public void SetWidth(int t)
        {
            base.Width = t;
        }

        public void SetHeight(int t)
        {
            base.Height = t;
        }

        public void SetTitleColumnWidth(int t)
        {
            this.panelTitleColumn.Width = t;
        }

        /// <summary>
        /// As with the other Select methods, a name missing from the list clears the selection
        /// rather than keeping the old one.
        /// </summary>
        public void SelectDestinationItem(string t)
        {
            comboBoxDestination.SelectedIndex = comboBoxDestination.Items.IndexOf(t);
        }

        public void SelectTargetItem(string t)
        {
			
            comboBoxTarget.SelectedIndex = comboBoxTarget.Items.IndexOf(t);
        }

        public void SelectPriorityItem(string t)
        {
            comboBoxPriority.SelectedIndex = comboBoxPriority.Items.IndexOf(t);
        }

        public void SetOutputFolder(string t)
        {
            textBoxOutputFolder.Text = t;
        }

        public void SetDeviceFolder(string t)
        {
            textBoxDeviceFolder.Text = t;
        }

        /// <summary>
        /// Sets the automatic-add checkbox. SaveSettings reads it back as one of the fields it
        /// pushes.
        /// </summary>
        public void SetAutoItunesAdd(bool t)
        {
            checkboxAutoItunesAdd.Checked = t;
        }

        public void SetDownloadFolder(string t)
        {
            textBoxDownloadFolder.Text = t;
        }

        public void SetAutoConvert(bool t)
        {
            checkboxAutoConvert.Checked = t;
        }

        /// <summary>
        /// The firmware label is parsed as a number in StartConvert, so the text set here must be
        /// numeric for a wizard conversion to start.
        /// </summary>
        public void SetFirmware(string t)
        {
            labelFirmware.Text = t;
        }

        public void SetVideoNumber(string t)
        {
            textBoxVideoNumber.Text = t;
        }

        public void AddPresetItem(string t)
        {
            comboBoxPreset.Items.Add(t);
            comboBoxPreset.SelectedIndex = 0;
        }

        public void SelectPresetCategoryItem(string t)
        {
            comboBoxPresetCategory.SelectedIndex = comboBoxPresetCategory.Items.IndexOf(t);
        }

        public void SelectPresetItem(string t)
        {
            comboBoxPreset.SelectedIndex = comboBoxPreset.Items.IndexOf(t);
        }

        public void AddTargetItem(string t)
        {
            comboBoxTarget.Items.Add(t);
            comboBoxTarget.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds a new preset and selects it. The same name is also added to the device list or the
        /// target list when that list shows the preset's category. All three category combos are
        /// filled from AddDeviceName, so equal texts mean the same device.
        /// </summary>
        public void AddPresetAndList(string name)
        {
            int index = comboBoxPreset.Items.Add(name);
            comboBoxPreset.SelectedIndex = index;

            if (comboBoxPresetCategory.Text == comboBoxDeviceCategory.Text)
            {
                comboBoxDevice.Items.Add(name);
            }

            if (comboBoxPresetCategory.Text == comboBoxDestination.Text)
            {
                comboBoxTarget.Items.Add(name);
            }
        }

        /// <summary>
        /// Renames the selected preset by removing it and adding the new name, then selecting it.
        /// The device and target lists get the same change when they show the preset's category.
        /// The old name must be in those lists: FindStringExact returns -1 otherwise, and RemoveAt
        /// then throws.
        /// </summary>
        public void RenameSelectedPreset(string name)
        {
            string oldName = comboBoxPreset.Text;
            comboBoxPreset.Items.RemoveAt(comboBoxPreset.SelectedIndex);
            int index = comboBoxPreset.Items.Add(name);
            comboBoxPreset.SelectedIndex = index;

            if (comboBoxPresetCategory.Text == comboBoxDeviceCategory.Text)
            {
                string selected = comboBoxDevice.Text;
                index = comboBoxDevice.FindStringExact(oldName);
                comboBoxDevice.Items.RemoveAt(index);
                index = comboBoxDevice.Items.Add(name);
                // The renamed entry is reselected only if the old name was the selected one, so
                // renaming an unselected preset does not change the user's choice.
                if (oldName == selected)
                {
                    comboBoxDevice.SelectedIndex = index;
                }
            }

            if (comboBoxPresetCategory.Text == comboBoxDestination.Text)
            {
                string selected = comboBoxTarget.Text;
                index = comboBoxTarget.FindStringExact(oldName);
                comboBoxTarget.Items.RemoveAt(index);
                index = comboBoxTarget.Items.Add(name);
                if (oldName == selected)
                {
                    comboBoxTarget.SelectedIndex = index;
                    // The target choice is a saved setting, so settings are saved again after it
                    // moves to the new name.
                    SaveSettings();
                }
            }
        }

        public void ResetBusyFlag()
        {
            isBusy = false;
        }

        /// <summary>
        /// Restarts the watch timer with the delay from the settings: 5 minutes becomes 5 × 60 ×
        /// 1000 = 300000 ms. Nothing happens while auto-queue is off or when the folder or delay is
        /// blank. A non-numeric delay makes int.Parse throw.
        /// </summary>
        public void RestartAutoTimer()
        {
            if (checkboxAutoQueue.Checked)
            {
                if (!IsAutoQueueConfigured())
                {
                    return;
                }

                // The timer is stopped before the interval changes so the new delay counts from
                // now.
                autoQueueTimer.Stop();
                autoQueueTimer.Interval = int.Parse(textboxAutoQueueDelay.Text) * 60 * 1000;
                autoQueueTimer.Start();
            }
        }

        public void SetAutoQueueActive(bool t)
        {
            checkboxAutoQueue.Checked = t;
        }

        public void SetAutoQueueFolder(string t)
        {
            textboxAutoQueueFolder.Text = t;
        }

        public void SetAutoQueueDelay(string t)
        {
            textboxAutoQueueDelay.Text = t;
        }

        /// <summary>
        /// One setting drives two checkboxes, so both always show the same state after this call.
        /// </summary>
        public void SetShowDetails(bool t)
        {
            checkboxShowDetails.Checked = t;
            checkAutoQueueLast.Checked = t;
        }

        public void SelectSteps(string t)
        {
            comboBoxSteps.SelectedIndex = comboBoxSteps.Items.IndexOf(t);
        }

        public void SelectWizardMode(string t)
        {
            comboBoxWizardMode.SelectedIndex = comboBoxWizardMode.Items.IndexOf(t);
        }

        public void SetHideToTray(bool t)
        {
            checkboxHideToTray.Checked = t;
        }

        /// <summary>
        /// ClearLocalLibrary and ClearDeviceLibrary empty their lists before the library rows are
        /// added again with the Add...Row methods.
        /// </summary>
        public void ClearLocalLibrary()
        {
            listviewLocalLibrary.Items.Clear();
            listviewLocalLibrary.Items.Clear();
        }

        /// <summary>
        /// Each library row shows the source as item text, followed by the file name and the
        /// formatted file name. Row positions are the indices that the rename, delete, copy and
        /// move buttons pass to the engine.
        /// </summary>
        public void AddLocalLibraryRow(string source, string filename, string formatfilename)
        {
            ListViewItem lvi = new ListViewItem(source);
            ListViewItem.ListViewSubItem lvi2 = new ListViewItem.ListViewSubItem(lvi, filename);
            ListViewItem.ListViewSubItem lvi3 = new ListViewItem.ListViewSubItem(lvi, formatfilename);

            lvi.SubItems.Add(lvi2);
            lvi.SubItems.Add(lvi3);

            listviewLocalLibrary.Items.Add(lvi);
        }

        public void ClearDeviceLibrary()
        {
            listviewDeviceLibrary.Items.Clear();
            listviewDeviceLibrary.Items.Clear();
        }

        public void AddDeviceLibraryRow(string source, string filename, string formatfilename)
        {
            ListViewItem lvi = new ListViewItem(source);
            ListViewItem.ListViewSubItem lvi2 = new ListViewItem.ListViewSubItem(lvi, filename);
            ListViewItem.ListViewSubItem lvi3 = new ListViewItem.ListViewSubItem(lvi, formatfilename);

            lvi.SubItems.Add(lvi2);
            lvi.SubItems.Add(lvi3);

            listviewDeviceLibrary.Items.Add(lvi);
        }

        /// <summary>
        /// Puts the manual-input box back to empty and restores the placeholder texts DeviceN and
        /// IndexN in the two combos.
        /// </summary>
        public void ResetDeviceFields()
        {
            textBox_input.Text = "";
            comboBoxDeviceN.Text = "DeviceN";
            comboBoxIndexN.Text = "IndexN";
        }

        ///////////////////////
        //INIT
        ///////////////////////
        private void init_import(string file)
        {
            // Imports only while the start browser fills its area. DisableImport undocks it when
            // no device is available, which turns later imports into no-ops.
            if (_webBrowserStart.Dock != DockStyle.Fill)
            {
                return;
            }

            // The file path is escaped into the source parameter of the interstitial page.
            // ImportPage_TitleChanged later reads it back with QueryValue and unescapes it.
            _webBrowserBlank.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/interstitial/index.php?source=" + Uri.EscapeDataString(file));
            ClearImportState();
        }

        private void init_main()
        {
            comboBoxMessage.SelectedIndex = 2;
            SetApplicationTitle("Zalnetra Converter");
            labelVersion.Text = Application.ProductVersion.Substring(0, 4);
        }

        /// <summary>
        /// Resolves the device code from the command line. An unknown code is replaced by the
        /// engine's single-device choice; if that is empty, import is disabled and nothing else is
        /// set up. With a device, the title follows its converter name and the start page loads
        /// unless LoadFirstRunDevice returns true.
        /// </summary>
        public void OpenInputSource(string device)
        {

            if (!engine.IsKnownDeviceCode(device))
            {
                string single = engine.SelectSingleDevice();

                if (single != "")
                {
                    device = single;
                }
                else
                {
                    DisableImport();
                    return;
                }
            }


            SetApplicationTitle(engine.ConverterTitleFromCode(device));

            if (!engine.LoadFirstRunDevice(device))
            {
                NavigateStart();
            }
        }

        /// <summary>
        /// The start page's title changes are handled by StartPage_TitleChanged. Reloading the
        /// start page after each request is what makes a repeated request fire again.
        /// </summary>
        public void NavigateStart()
        {
            _webBrowserStart.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/start/index.php" + get_url());
        }

        /// <summary>
        /// Turns the destination's display name into the lower-case code used as the product
        /// segment of every page address. Changing the destination therefore changes which pages
        /// load.
        /// </summary>
        string get_product()
        {
            return engine.LowerCodeFromDisplayName(comboBoxDestination.Text);
        }

        string get_url()
        {
            return "?version=" + labelVersion.Text;
        }

        /// <summary>
        /// Keeps three places in step: the window caption, the first tray menu item ("Open " plus
        /// the title) and the tray tooltip.
        /// </summary>
        private void SetApplicationTitle(string title)
        {
            Text = title;
            contextMenuNotify.Items[0].Text = "Open " + title;
            _notifyIcon.Text = title;
        }

        public string GetVersion()
        {
            return labelVersion.Text;
        }

        public string GetSelectedDevice()
        {
            return comboBoxDestination.Text;
        }

        public string GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }

        /// <summary>
        /// ShellDeleteFiles, ShellMoveFiles and ShellCopyFiles hand the work to the shell with this
        /// window as owner, so any shell dialogs belong to it. Move and copy pair each source path
        /// with the target path at the same position. The result of Execute is returned unchanged.
        /// </summary>
        public bool ShellDeleteFiles(string[] s)
        {
            ShellFileOperation si = new ShellFileOperation();
            si.Operation = ShellFileOperation.FileOperationType.Delete;
            si.OwnerWindow = this.Handle;
            si.SourcePaths = s;

            return si.Execute();
        }

        public bool ShellMoveFiles(string[] s, string[] ss)
        {
            ShellFileOperation si = new ShellFileOperation();
            si.Operation = ShellFileOperation.FileOperationType.Move;
            si.OwnerWindow = this.Handle;
            si.SourcePaths = s;
            si.TargetPaths = ss;

            return si.Execute();
        }

        public bool ShellCopyFiles(string[] s, string[] ss)
        {
            ShellFileOperation si = new ShellFileOperation();
            si.Operation = ShellFileOperation.FileOperationType.Copy;
            si.OwnerWindow = this.Handle;
            si.SourcePaths = s;
            si.TargetPaths = ss;

            return si.Execute();
        }

        ///////////////////////////////////
        /// CRASH_DUMP
        ///////////////////////////////////
        private void CustomExceptionHandler(int type, string myCustomExceptionType, Exception ex)
        {
            string error = "";
            string errortitle = "";
            string errormessage = "";
            string errortext = "";
            if (type == 0)
            {
                error = "000100";
                errormessage = "Possible Problem: There is a problem with your configuration.\nPossible Solution: Manually delete the following two to four directories:\nOn XP/Vista: " + System.Windows.Forms.Application.StartupPath + "\nOn XP/Vista: " + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Contoso Media\\\nOn Vista: C:\\Users\\[USERNAME]\\AppData\\Contoso Media\\\nOn Vista: C:\\Users\\[USERNAME]\\AppData\\Local\\VirtualStore\\Program Files\\Contoso Media\\\nThen re-install this converter.";
                if (myCustomExceptionType == "FileNotFoundException")
                {
                    // The missing file is recognised from the end of the exception message, so
                    // this relies on the message ending with the quoted file name and a full stop.
                    if (ex.Message.EndsWith("Program.xml'."))
                    {
                        error = "000101";
                        errormessage = "Problem: Your settings file (Program.xml) is missing.\nSolution: Re-install this converter.";
                    }
                    else if (ex.Message.EndsWith("Device.xml'."))
                    {
                        error = "000102";
                        errormessage = "Problem: Your settings file (Device.xml) is missing.\nSolution: Re-install this converter.";
                    }
                    else
                    {
                        string[] tfolders;
                        tfolders = engine.GetDeviceCodes();

                        // Device profile files get codes from 000200 upward by position in the
                        // device code list: the third code (i = 2) gives 000202. The loop does not
                        // stop at a match, so a later match overwrites an earlier one.
                        int ti = 200;
                        for (int i = 0; i < tfolders.Length; i++)
                        {
                            if (ex.Message.EndsWith(tfolders[i] + ".xml'."))
                            {
                                error = "000" + ti.ToString();
                                errormessage = "Problem: Required profiles file (" + tfolders[i] + ".xml) is missing.\nSolution: Re-install this converter.";
                            }
                            ti++;
                        }
                    }
                }
                errortitle = "Could Not Start Zalnetra (Error Code:" + error + ")";
                errortext = "An error occured while trying to load the converter.\nYou will not be able to use the converter until you fix the cause of this problem.\nTo copy the text of this message press CTRL+C\n\n" + errormessage + "\n\nFull Error Details:\n" + ex.ToString();
            }
            if (type == 1)
            {
                errortitle = "Cannot Close Zalnetra Properly (Error Code: 000300)";
                errortext = "An error occured while trying to close Zalnetra.\nYour settings were not saved properly.\n\n\nFull Error Details:\n" + ex.ToString();
            }
            if (type == 2222)
            {
                errortitle = "Add to Queue Failed (Error Code: 002222)";
                errortext = "You must select a video file before adding it to the queue.\n";
            }
            if (type == 2223)
            {
                errortitle = "Cannot Start Conversion (Error Code: 002223)";
                errortext = "You must select a video file before starting the conversion.\n";
            }
            System.Windows.Forms.MessageBox.Show(errortext, errortitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }


        /////////////////////////////////
        /// AQ Form
        /////////////////////////////////
        private bool IsAutoQueueConfigured()
        {
            if (textboxAutoQueueFolder.Text == "")
            {
                return false;
            }

            if (textboxAutoQueueDelay.Text == "")
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Timer tick for the watched folder. The timer is stopped first and started again on every
        /// path out, so a long scan never overlaps the next tick and the delay counts from the end
        /// of the scan. It collects the files in the folder and in its direct subfolders, and opens
        /// those avi, mpg, wmv, vob or mov files touched within the last delay minutes.
        /// </summary>
        private void aqt_control(object aq, EventArgs e)
        {
            autoQueueTimer.Stop();
            AppendLogLine("* Automated Queue Tick *");
            string fpath = textboxAutoQueueFolder.Text;
            try
            {

                string[] folders;
                string[] files;
                int fnumber;
                if (System.IO.Directory.Exists(fpath) == false)
                {
                    autoQueueTimer.Start();
                    return;
                }
                else
                {
                    // The array is sized first from a count of the top-level files plus those of
                    // each direct subfolder. It is then filled with the top-level files at offset
                    // 0 and each subfolder's files after them. Deeper folders are not scanned.
                    fnumber = 0;
                    folders = System.IO.Directory.GetDirectories(fpath);
                    foreach (string folder in folders)
                    {
                        fnumber = fnumber + System.IO.Directory.GetFiles(folder).Length;
                    }
                    fnumber = fnumber + System.IO.Directory.GetFiles(fpath).Length;
                    files = new string[fnumber];
                    System.IO.Directory.GetFiles(fpath).CopyTo(files, 0);
                    fnumber = System.IO.Directory.GetFiles(fpath).Length;
                    foreach (string folder in folders)
                    {
                        System.IO.Directory.GetFiles(folder).CopyTo(files, fnumber);
                        fnumber += System.IO.Directory.GetFiles(folder).Length;
                    }
                    string srcFilePath = "";
                    DateTime earliest = new DateTime();
                    System.IO.FileInfo info;
                    foreach (string file in files)
                    {
                        srcFilePath = file;
                        // The extension test is a case-insensitive match on the end of the path,
                        // so Movie.MOV and movie.mov both qualify.
                        if (srcFilePath.ToLower().EndsWith("avi") || srcFilePath.ToLower().EndsWith("mpg") || srcFilePath.ToLower().EndsWith("wmv") || srcFilePath.ToLower().EndsWith("vob") || srcFilePath.ToLower().EndsWith("mov"))
                        {
                            info = new System.IO.FileInfo(srcFilePath);
                            DateTime ctime = info.CreationTime, mtime = info.LastWriteTime, earliest2;
                            // earliest2 becomes the later of creation time and last write time, so
                            // a file copied in with an old write time still counts from when it
                            // arrived.
                            if (DateTime.Compare(ctime, mtime) > 0)
                                earliest2 = ctime;
                            else if (DateTime.Compare(ctime, mtime) < 0)
                                earliest2 = mtime;
                            else
                                earliest2 = ctime;
                            // With a delay of 5 and the time now 12:00 the cutoff is 11:55. A file
                            // touched at 11:58 is opened and one touched at 11:50 is skipped.
                            earliest = DateTime.Now.AddMinutes(-int.Parse(textboxAutoQueueDelay.Text));
                            if (DateTime.Compare(earliest2, earliest) > 0)
                                engine.OpenSingleFile(srcFilePath);
                        }
                    }
                }
            }
            catch (System.IO.IOException eq)
            {
                // Errors are shown in a message box and the timer still restarts below, so the
                // same check runs again on the next tick.
                System.Windows.Forms.MessageBox.Show("Error: Drive not ready or directory does not exist\n");
            }
            catch (UnauthorizedAccessException eq)
            {
                System.Windows.Forms.MessageBox.Show("Error: Drive or directory access denied\n");
            }
            catch (Exception eq)
            {
                System.Windows.Forms.MessageBox.Show("Error:" + eq);
            }

            autoQueueTimer.Start();
        }

        /// <summary>
        /// Clicking the tray icon or its show item hides the icon and brings the window back at
        /// normal size, undoing MainForm_Resize.
        /// </summary>
        private void NotifyIcon1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _notifyIcon.Visible = false;
            base.Show();
            WindowState = FormWindowState.Normal;
        }
        private void NotifyShow_Click(object sender, EventArgs e)
        {
            _notifyIcon.Visible = false;
            base.Show();
            WindowState = FormWindowState.Normal;
        }

        private void Notifyexit_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void SetNotifyText(string t)
        {
            _notifyIcon.Text = t;
        }

        /// <summary>
        /// The first argument, when present, is the device code. Controls are created before the
        /// engine because the engine is given this form. Title and version are set before the
        /// device is chosen, and the device list is filled last. A missing file or any other
        /// startup error goes to CustomExceptionHandler with type 0.
        /// </summary>
        public MainForm(string[] args)
        {
            string device = "";
            if (args.Length != 0)
            {
                device = args[0];
            }
            try
            {
                InitializeComponent();
                engine = new Zalnetra.Core.ConversionController(this);
                init_main();
                engine.SelectDevice(device);
                OpenInputSource(device);
                comboBoxDeviceN.Items.AddRange(engine.GetDeviceNames());
            }
            catch (FileNotFoundException e)
            {
                CustomExceptionHandler(0, "FileNotFoundException", e);
            }
            catch (Exception e)
            {
                CustomExceptionHandler(0, "Exception", e);
            }
        }

        /// <summary>
        /// Saves settings and window bounds before the form closes. A failure is reported as type
        /// 1, but the close is not cancelled.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SaveSettings();
                engine.SetWindowBounds(this.Top, this.Left, this.Width, this.Height, panelTitleColumn.Width);
            }
            catch (Exception ex)
            {
                CustomExceptionHandler(1, "Exception", ex);
            }
        }

        // The window's fields to the settings
        private void SaveSettings()
        {
            // Every setting field is sent in one call, so each save replaces all of these settings
            // together with the current control values.
            engine.ApplySettings(textBoxOutputFolder.Text, comboBoxDestination.Text, comboBoxTarget.Text, textBoxDeviceFolder.Text, comboBoxPriority.Text,
                checkboxAutoItunesAdd.Checked, textBoxDownloadFolder.Text, checkboxAutoConvert.Checked, labelFirmware.Text, textBoxVideoNumber.Text,
                checkboxAutoQueue.Checked, textboxAutoQueueFolder.Text, textboxAutoQueueDelay.Text, checkboxShowDetails.Checked,
                comboBoxSteps.Text, comboBoxWizardMode.Text, checkboxHideToTray.Checked);
        }

        // A setting changed by the user
        private void SettingChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        // Minimised with hide to tray on: only the tray icon stays
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Only a minimise with hide-to-tray ticked moves the window to the tray. Other resizes
            // and restores do nothing here.
            if (checkboxHideToTray.Checked && FormWindowState.Minimized == WindowState)
            {
                _notifyIcon.Visible = true;
                Hide();
            }
        }

        ///////////////////////
        // ENGINE CALLBACKS
        ///////////////////////

        // A device with an icon: offered in the device lists
        public void AddDeviceName(string destination)
        {
            // One display name goes into all three category lists. The text comparisons in
            // AddPresetAndList, RenameSelectedPreset and buttonProfileDelete_Click rely on that.
            comboBoxDestination.Items.Add(destination);
            comboBoxDeviceCategory.Items.Add(destination);
            comboBoxPresetCategory.Items.Add(destination);
        }

        // First run: the device choice
        public void ShowFirstRun()
        {
            // The engine holds the first-run form while it is open and is given null once it
            // closes. The start page then loads, because OpenInputSource skips it when
            // LoadFirstRunDevice reports a first run.
            FirstRunForm firstRun = new FirstRunForm(engine);
            engine.SetFirstRunForm(firstRun);
            firstRun.FormClosed += delegate { engine.SetFirstRunForm(null); NavigateStart(); };
            firstRun.Show();
        }

        public void SetBusy(bool busy)
        {
            isBusy = busy;
        }

        public void SetStatusText(string t)
        {
            labelStatusValue.Text = t;
        }

        public void SetSourcePath(string t)
        {
            labelSourceValue.Text = t;
        }

        public void SetProgress(int t)
        {
            // The value is clamped to 0–100 because the progress bar rejects values outside its
            // range: 150 shows as 100 and -5 as 0.
            progressBarConversion.Value = Math.Max(0, Math.Min(100, t));
        }

        public void SetOutputFilePath(string t)
        {
            labelOutputValue.Text = t;
        }

        public void SetOutputName(string t)
        {
            labelOutputNameValue.Text = t;
        }

        public void SetErrorText(string t)
        {
            labelErrorValue.Text = t;
        }

        public void SetSpeedText(string t)
        {
            labelSpeedValue.Text = t;
        }

        public void SetTimeText(string t)
        {
            labelTimeValue.Text = t;
        }

        public void SetSizeText(string t)
        {
            labelSizeValue.Text = t;
        }

        public void SetBitrateText(string t)
        {
            labelBitrateValue.Text = t;
        }

        public void SetEncodeDurationText(string t)
        {
            labelDurationValue.Text = t;
        }

        /// <summary>
        /// Resets only the live figures: progress, speed, time, size and bitrate. Status, source,
        /// output and error texts stay as they were.
        /// </summary>
        public void ClearProgress()
        {
            SetProgress(0);
            SetSpeedText("");
            SetTimeText("");
            SetSizeText("");
            SetBitrateText("");
        }

        public bool HasActiveConversion()
        {
            // Whether a conversion is running is read from the status label, so the exact idle
            // text "No Active Conversion" must be used whenever nothing runs.
            return labelStatusValue.Text != "No Active Conversion";
        }

        public bool IsShutdownEnabled()
        {
            return checkboxShutdown.Checked;
        }

        // A queued file
        public void ShowConversionTitle(string title)
        {
            // ShowConversionTitle and RefreshList keep the conversion list in the same order as
            // the queue: titles are appended at the end, and the head row is removed when it
            // starts.
            listviewConversion.Items.Add(title);
        }

        // The head of the queue has started
        public void RefreshList()
        {
            if (listviewConversion.Items.Count > 0)
            {
                listviewConversion.Items.RemoveAt(0);
            }
        }

        // Custom Message Box, as the Downloader App's ShowMessage
        public void ShowMessage(string msgTitle, string msgText, string msgButton, string msgIcon)
        {
            // Only "Exclamation" changes the icon; any other icon name shows the information icon,
            // and the dialog always has a single OK button.
            MessageBoxIcon icon = MessageBoxIcon.Information;
            if (msgIcon == "Exclamation")
            {
                icon = MessageBoxIcon.Exclamation;
            }
            MessageBox.Show(msgText, msgTitle, MessageBoxButtons.OK, icon);
        }

        // The interstitial page takes over the import
        private void ClearImportState()
        {
            _webBrowserBlank.Visible = true;
        }

        // No device: the start page imports nothing
        private void DisableImport()
        {
            // Undocking the start browser is the flag that init_import checks, so once no device
            // is found imports stay off.
            _webBrowserStart.Dock = DockStyle.None;
        }

        ///////////////////////
        // PAGES
        ///////////////////////

        // The value of a name in the query of a page's address
        private static string QueryValue(Uri url, string name)
        {
            // Splits the query into pairs and returns the first pair whose name matches,
            // unescaped. "?url=a%20b&file=c" with name "url" gives "a b". The split limit of 2
            // keeps any further '=' inside the value. A missing name or an empty query gives "".
            foreach (string pair in url.Query.TrimStart('?').Split('&'))
            {
                string[] parts = pair.Split(new char[] { '=' }, 2);
                if (parts.Length == 2 && parts[0] == name)
                {
                    return Uri.UnescapeDataString(parts[1]);
                }
            }
            return "";
        }

        // Start page: open a video (imported through the interstitial page), start the wizard, download
        private void StartPage_TitleChanged(object sender, EventArgs e)
        {
            // The start page asks for actions by setting its title to "Open Video", "Start Wizard"
            // or "Download". Each branch reloads the start page afterwards so the title can change
            // to the same request again.
            string title = _webBrowserStart.DocumentTitle;
            if (title == "Open Video")
            {
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    init_import(openFileDialog.FileName);
                }
                NavigateStart();
            }
            if (title == "Start Wizard")
            {
                tabControlMain.SelectedTab = tabWizard;
                buttonStartWizard_Click(sender, e);
                NavigateStart();
            }
            if (title == "Download")
            {
                // The download takes its address from the url parameter. The saved file name keeps
                // only the last path part of the file parameter, so "a/b/c.mp4" becomes "c.mp4".
                engine.StartDownload(QueryValue(_webBrowserStart.Url, "url"), Path.GetFileName(QueryValue(_webBrowserStart.Url, "file")));
                tabControlMain.SelectedTab = tabDownloads;
                NavigateStart();
            }
        }

        // Interstitial page: the imported video is converted
        private void ImportPage_TitleChanged(object sender, EventArgs e)
        {
            // When the interstitial page reports "Import Video", the escaped source from
            // init_import is read back and opened. The page is then hidden and blanked, and the
            // convert tab is shown.
            if (_webBrowserBlank.DocumentTitle == "Import Video")
            {
                engine.OpenSingleFile(QueryValue(_webBrowserBlank.Url, "source"));
                _webBrowserBlank.Visible = false;
                _webBrowserBlank.Navigate("about:blank");
                tabControlMain.SelectedTab = tabConvert;
            }
        }

        // Wizard pages: the source file is chosen and read by VideoInfo, and the last step converts it
        private void WizardPage_TitleChanged(object sender, EventArgs e)
        {
            // "Select Source" asks for the file and passes it to VideoInfo through ShowVideoInfo.
            // "Start Conversion" reads codec, size, quality, flags and audio from the page address
            // and passes them to StartConvert as format, resolution, quality, flags and audio
            // quality.
            string title = _webBrowser.DocumentTitle;
            if (title == "Select Source")
            {
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // wizardSource is the file StartConvert converts. It stays as chosen until the
                    // next Select Source, even if the dialog is later cancelled.
                    wizardSource = openFileDialog.FileName;
                    labelClassicSource.Text = wizardSource;
                    labelPower2Source.Text = wizardSource;
                    engine.ShowVideoInfo(wizardSource);
                }
                if (tabControlWizard.SelectedTab == tabPower1)
                {
                    // In the power wizard the page steps back in history after the file dialog,
                    // cancelled or not.
                    _webBrowser.GoBack();
                }
            }
            if (title == "Start Conversion")
            {
                Uri url = _webBrowser.Url;
                StartConvert(QueryValue(url, "codec"), QueryValue(url, "size"), QueryValue(url, "quality"), QueryValue(url, "flags"), QueryValue(url, "audio"));
                tabControlMain.SelectedTab = tabConvert;
            }
        }

        // Switch to another configured device
        private void comboBoxDeviceN_SelectedIndexChanged(object sender, EventArgs e)
        {
            engine.SelectDeviceByProfile(comboBoxDeviceN.Text);
        }

        ///////////////////////
        // CONTROLS
        ///////////////////////

        private void comboBoxDestination_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is emptied before the engine adds the profiles for the new destination, so
            // entries from the previous destination do not remain. The device and preset handlers
            // below follow the same pattern.
            comboBoxTarget.Items.Clear();
            engine.AddProfilesToTargetList(comboBoxDestination.Text);
        }

        private void comboBoxDeviceCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxDevice.Items.Clear();
            engine.AddProfilesToDeviceList(comboBoxDeviceCategory.Text);
        }

        private void comboBoxPresetCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxPreset.Items.Clear();
            engine.AddProfilesToPresetList(comboBoxPresetCategory.Text);
        }

        private void buttonOpenFiles_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // One chosen file goes to OpenSingleFile and several go to OpenFiles together.
                if (openFileDialog.FileNames.Length == 1)
                {
                    engine.OpenSingleFile(openFileDialog.FileName);
                }
                else
                {
                    engine.OpenFiles(openFileDialog.FileNames);
                }
            }
        }

        private void buttonAddToQueue_Click(object sender, EventArgs e)
        {
            // A cancelled dialog or no files shows the 2222 message. Otherwise each file is queued
            // for the current destination and target, with its name minus extension as the output
            // name.
            if (openFileDialog.ShowDialog(this) != DialogResult.OK || openFileDialog.FileNames.Length == 0)
            {
                CustomExceptionHandler(2222, "", null);
                return;
            }
            foreach (string file in openFileDialog.FileNames)
            {
                engine.AddFileWithOptions(file, comboBoxDestination.Text, comboBoxTarget.Text, Path.GetFileNameWithoutExtension(file), "");
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Starting needs at least one queued row; an empty list shows the 2223 message
            // instead.
            if (listviewConversion.Items.Count == 0)
            {
                CustomExceptionHandler(2223, "", null);
                return;
            }
            engine.EnsureConverter();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            engine.StopActiveConversion();
        }

        private void buttonSendInput_Click(object sender, EventArgs e)
        {
            engine.SendActiveInput(textBox_input.Text);
        }

        private void buttonVideoInfo_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                engine.ShowVideoInfo(openFileDialog.FileName);
            }
        }

        private void buttonQueueUp_Click(object sender, EventArgs e)
        {
            // Moves only with exactly one row selected and not already first. The engine is told
            // first, then the row moves, so both orders stay the same. buttonQueueDown_Click does
            // the same toward the end.
            if (listviewConversion.SelectedIndices.Count == 1 && listviewConversion.SelectedIndices[0] > 0)
            {
                int index = listviewConversion.SelectedIndices[0];
                engine.MoveQueuedItemUp(index);
                MoveQueueRow(index, index - 1);
            }
        }

        private void buttonQueueDown_Click(object sender, EventArgs e)
        {
            if (listviewConversion.SelectedIndices.Count == 1 && listviewConversion.SelectedIndices[0] < listviewConversion.Items.Count - 1)
            {
                int index = listviewConversion.SelectedIndices[0];
                engine.MoveQueuedItemDown(index);
                MoveQueueRow(index, index + 1);
            }
        }

        /// <summary>
        /// Removes the row and inserts it at the target index, then reselects it so repeated clicks
        /// keep moving it. Moving from 1 to 2: after removal the old row 2 sits at 1, and inserting
        /// at 2 puts the moved row after it.
        /// </summary>
        private void MoveQueueRow(int from, int to)
        {
            ListViewItem row = listviewConversion.Items[from];
            listviewConversion.Items.RemoveAt(from);
            listviewConversion.Items.Insert(to, row);
            row.Selected = true;
        }

        private void buttonQueueRemove_Click(object sender, EventArgs e)
        {
            // The engine's entry and the list row are removed at the same index, which keeps queue
            // and list aligned.
            if (listviewConversion.SelectedIndices.Count == 1)
            {
                int index = listviewConversion.SelectedIndices[0];
                engine.RemoveQueuedItem(index);
                listviewConversion.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Any mode other than "Power", including Prompt, resets the normal wizard before
        /// StartWizard loads the page for the mode.
        /// </summary>
        private void buttonStartWizard_Click(object sender, EventArgs e)
        {
            wizard_load();
            StartWizard(comboBoxWizardMode.Text == "Power" ? "power" : "normal");
        }

        private void buttonProfileAdd_Click(object sender, EventArgs e)
        {
            OpenProfileEditor(true);
        }

        private void buttonProfileEdit_Click(object sender, EventArgs e)
        {
            OpenProfileEditor(false);
        }

        /// <summary>
        /// Opens the editor modally on the selected preset and marks the form busy first. The
        /// engine holds the editor while it is open. A form shown with ShowDialog is not disposed
        /// when it closes, so it is disposed here.
        /// </summary>
        private void OpenProfileEditor(bool newProfile)
        {
            ProfileEditorForm editor = new ProfileEditorForm(engine, comboBoxPresetCategory.Text, comboBoxPreset.Text, newProfile, false);
            engine.SetProfileEditor(editor);
            isBusy = true;
            editor.ShowDialog(this);
            editor.Dispose();
        }

        private void buttonProfileDelete_Click(object sender, EventArgs e)
        {
            string profile = comboBoxPreset.Text;
            // After the engine deletes the profile, the name is removed from the preset list and
            // from the device and target lists that show the same category. The first remaining
            // preset is then selected.
            engine.DeleteProfile(comboBoxPresetCategory.Text, profile);
            comboBoxPreset.Items.Remove(profile);
            if (comboBoxPresetCategory.Text == comboBoxDeviceCategory.Text)
            {
                comboBoxDevice.Items.Remove(profile);
            }
            if (comboBoxPresetCategory.Text == comboBoxDestination.Text)
            {
                comboBoxTarget.Items.Remove(profile);
            }
            if (comboBoxPreset.Items.Count > 0)
            {
                comboBoxPreset.SelectedIndex = 0;
            }
        }

        private void buttonLibraryRefresh_Click(object sender, EventArgs e)
        {
            engine.LoadLocalLibrary(textBoxOutputFolder.Text);
            engine.LoadDeviceLibrary(textBoxDeviceFolder.Text);
        }

        /// <summary>
        /// Copies the selected row indices into a plain array for the engine; with no selection the
        /// array is empty.
        /// </summary>
        private int[] SelectedRows(ListView list)
        {
            int[] rows = new int[list.SelectedIndices.Count];
            list.SelectedIndices.CopyTo(rows, 0);
            return rows;
        }

        /// <summary>
        /// Renaming works on exactly one selected row and uses the name in the library name box.
        /// </summary>
        private void buttonComputerRename_Click(object sender, EventArgs e)
        {
            if (listviewLocalLibrary.SelectedIndices.Count == 1)
            {
                engine.RenameLocalLibraryItem(textBoxOutputFolder.Text, listviewLocalLibrary.SelectedIndices[0], textBoxLibraryName.Text);
            }
        }

        private void buttonDeviceRename_Click(object sender, EventArgs e)
        {
            if (listviewDeviceLibrary.SelectedIndices.Count == 1)
            {
                engine.RenameDeviceLibraryItem(textBoxDeviceFolder.Text, listviewDeviceLibrary.SelectedIndices[0], textBoxLibraryName.Text);
            }
        }

        private void buttonComputerDelete_Click(object sender, EventArgs e)
        {
            engine.DeleteLocalLibraryItems(textBoxOutputFolder.Text, SelectedRows(listviewLocalLibrary));
        }

        private void buttonDeviceDelete_Click(object sender, EventArgs e)
        {
            engine.DeleteDeviceLibraryItems(textBoxDeviceFolder.Text, SelectedRows(listviewDeviceLibrary));
        }

        /// <summary>
        /// Copy and move on the local library go from the output folder to the device folder. The
        /// device-library versions go the other way, each acting on the selected rows.
        /// </summary>
        private void buttonComputerCopy_Click(object sender, EventArgs e)
        {
            engine.CopyLocalLibraryItems(textBoxOutputFolder.Text, textBoxDeviceFolder.Text, SelectedRows(listviewLocalLibrary));
        }

        private void buttonComputerMove_Click(object sender, EventArgs e)
        {
            engine.MoveLocalLibraryItems(textBoxOutputFolder.Text, textBoxDeviceFolder.Text, SelectedRows(listviewLocalLibrary));
        }

        private void buttonDeviceCopy_Click(object sender, EventArgs e)
        {
            engine.CopyDeviceLibraryItems(textBoxDeviceFolder.Text, textBoxOutputFolder.Text, SelectedRows(listviewDeviceLibrary));
        }

        private void buttonDeviceMove_Click(object sender, EventArgs e)
        {
            engine.MoveDeviceLibraryItems(textBoxDeviceFolder.Text, textBoxOutputFolder.Text, SelectedRows(listviewDeviceLibrary));
        }

        private void buttonDownloadCancel_Click(object sender, EventArgs e)
        {
            // Download actions need exactly one selected row. Removal drops the engine's entry and
            // the row at the same index, so UpdateDownloadRow indices still match.
            if (listviewDownloads.SelectedIndices.Count == 1)
            {
                engine.CancelDownload(listviewDownloads.SelectedIndices[0]);
            }
        }

        private void buttonDownloadRemove_Click(object sender, EventArgs e)
        {
            if (listviewDownloads.SelectedIndices.Count == 1)
            {
                int index = listviewDownloads.SelectedIndices[0];
                engine.RemoveDownload(index);
                listviewDownloads.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// GetFolder returns the current text when the browser is cancelled. Settings are saved
        /// straight away, since setting the text from code may not be treated as a user change.
        /// </summary>
        private void buttonBrowseOutput_Click(object sender, EventArgs e)
        {
            textBoxOutputFolder.Text = GetFolder(textBoxOutputFolder.Text);
            SaveSettings();
        }

        private void buttonBrowseDevice_Click(object sender, EventArgs e)
        {
            textBoxDeviceFolder.Text = GetFolder(textBoxDeviceFolder.Text);
            SaveSettings();
        }

        private void buttonBrowseDownload_Click(object sender, EventArgs e)
        {
            textBoxDownloadFolder.Text = GetFolder(textBoxDownloadFolder.Text);
            SaveSettings();
        }

        private void buttonBrowseWatch_Click(object sender, EventArgs e)
        {
            textboxAutoQueueFolder.Text = GetFolder(textboxAutoQueueFolder.Text);
            SaveSettings();
        }

        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            richtextboxLogger.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components only when called from Dispose, not from the
            // finaliser, then lets the base form release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
