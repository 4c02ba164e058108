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
       

        public void NavigateWizard(string container, string videoOption, string audioOption, string length, string width, string height, string aspect)
        {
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

        private void StartWizard(string t)
        {
            init_wizard(t);

            if (headtitle.Text == "Prompt")
            {
                _webBrowser.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/videowizard/index.php" + get_url());
            }

            if (headtitle.Text == "Normal")
            {
                _webBrowser.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/videowizard/normal/1.php" + get_url());
            }

            if (headtitle.Text == "Power")
            {
                _webBrowser.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/videowizard/power/1.php" + get_url());
            }
        }

        private void wizard_load()
        {
            this.comboBoxWidth.SelectedIndex = 0;
            this.comboBoxHeight.SelectedIndex = 0;
            this.numericUpDownCrop.Text = "0";
            this.comboBoxAspect.SelectedIndex = 0;
            this.groupBoxOrientation.Visible = true;
        }


        private void StartConvert(string files, string sourcefile, string con, string localDestination, string localFileName)
        {
            string destination = comboBoxDestination.Text;
            string package = "VideoWizard";
            string setting01 = engine.GetJobPath(destination, package);
            string setting02 = engine.GetJobWidth(destination, package);
            string setting03 = engine.GetJobHeight(destination, package);
            string setting04 = engine.GetJobCodec(destination, package);
            string setting05 = engine.GetJobAudioCodec(destination, package);
            string setting06 = engine.GetJobFormat(destination, package);
            string setting07 = engine.GetJobBitrate(destination, package);
            string setting08 = engine.GetJobFrameRate(destination, package);
            string setting09 = engine.GetJobStartTime(destination, package);
            string setting10 = engine.GetJobEndTime(destination, package);
            string setting11 = engine.GetJobVideoScale(destination, package);
            string setting12 = engine.GetJobAudioScale(destination, package);
            string setting13 = engine.GetJobName(destination, package);
            string setting14 = engine.GetJobSpeed(destination, package);
            string setting15 = engine.GetJobTitle(destination, package);
            bool setting16 = engine.IsJobDeinterlaced(destination, package);
            bool setting17 = engine.IsJobCropped(destination, package);
            string setting18 = engine.GetJobChannels(destination, package);
            string setting19 = engine.GetJobSampleRate(destination, package);
            string setting20 = engine.GetJobBufferSize(destination, package);
            string setting21 = engine.GetJobQuality(destination, package);
            string setting22 = engine.GetJobPasses(destination, package);
            string setting23 = engine.GetJobThreads(destination, package);
            string setting24 = engine.GetJobPriority(destination, package);
            string setting25 = engine.GetJobCrf(destination, package);
            string setting26 = engine.GetJobOutputFolder(destination, package);
            string setting27 = engine.GetJobPreset(destination, package);
            string setting28 = engine.GetJobLabel(destination, package);
            bool setting29 = engine.IsJobTwoPass(destination, package);
            bool setting30 = engine.IsJobFastStart(destination, package);
            string setting31 = engine.GetJobMaxRate(destination, package);
            bool setting32 = engine.IsJobRemuxed(destination, package);
            string setting33 = engine.GetJobMinRate(destination, package);
            bool setting34 = engine.IsJobLooped(destination, package);
            string setting35 = engine.GetJobSubtitleIndex(destination, package);
            string setting36 = engine.GetJobRotation(destination, package);
            string setting37 = engine.GetJobFlip(destination, package);
            string setting38 = engine.GetJobCropMode(destination, package);
            bool setting39 = engine.IsJobStereoMix(destination, package);
            string setting40 = engine.GetJobAspect(destination, package);
            bool setting41 = engine.IsJobNormalized(destination, package);
            bool setting42 = engine.IsJobHalfSize(destination, package);
            string setting43 = engine.GetJobComment(destination, package);
            string setting44 = engine.GetJobLanguage(destination, package);
            string setting45 = engine.GetJobDelay(destination, package);
            string setting46 = engine.GetJobChannelLayout(destination, package);
            string setting47 = engine.GetJobAudioBitrate(destination, package);
            string setting48 = engine.GetJobVolumeGain(destination, package);
            string setting49 = engine.GetJobTag(destination, package);
            double localVideoLength = double.Parse(labelVideoLength.Text);

            setting04 = engine.ComputeScaledValue(destination, files, localVideoLength);

            setting43 = engine.GetStreamInfo(destination, files);

            setting05 = engine.GetTrackInfo(destination, files, sourcefile);

            setting42 = engine.HasStream(destination, files);

            setting06 = engine.GetChapterInfo(destination, files, sourcefile);

            setting11 = engine.GetTimedValue(destination, files, sourcefile, localVideoLength);

            setting12 = engine.GetTimedText(destination, files, sourcefile, localVideoLength);

            setting15 = engine.GetSubtitleInfo(destination, files, sourcefile);

            setting41 = engine.IsSubtitleEnabled(destination, sourcefile);

            setting26 = engine.GetAudioDetail(destination, localDestination, files, sourcefile);

            setting08 = engine.GetFilterValue(destination, con, files, sourcefile, localVideoLength);

            setting45 = engine.GetScaledInfo(destination, localFileName, localVideoLength);

            setting29 = engine.IsReady(comboBoxWidth.Text);

            setting30 = engine.HasErrors(comboBoxWidth.Text);

            setting32 = engine.IsFinished(comboBoxWidth.Text);

            setting33 = engine.GetStatusText(comboBoxWidth.Text, numericUpDownCrop.Text);

            setting26 = engine.GetProgressText(comboBoxHeight.Text, setting26);

            setting14 = engine.GetOutputName(comboBoxHeight.Text);

            setting03 = engine.GetSourceName(comboBoxAspect.Text);

            engine.UpdateConversionJob(destination, package, package, setting01, setting02, setting03, setting04, setting05, setting06, setting07, setting08, setting09, setting10,
            setting11, setting12, setting13, setting14, setting15, setting16, setting17, setting18, setting19, setting20, setting21, setting22, setting23, setting24, setting25,
            setting26, setting27, setting28, setting29, setting30, setting31, setting32, setting33, setting34, setting35, setting36, setting37, setting38, setting39, setting40,
            setting42, setting41, setting43, setting44, setting45, setting46, setting47, setting48, setting49);

            engine.UpdateItemFields(wizardSource, destination, package, Path.GetFileNameWithoutExtension(wizardSource), "");
        }

        public void AddListItem(string destination)
        {
            comboBoxDevice.Items.Add(destination);
            comboBoxDevice.SelectedIndex = 0;
        }

        public void SelectDeviceEntry(string destination)
        {
            comboBoxDeviceCategory.SelectedIndex = comboBoxDeviceCategory.Items.IndexOf(destination);
        }

        public void SelectListEntry(string destination)
        {
            comboBoxDevice.SelectedIndex = comboBoxDevice.Items.IndexOf(destination);
        }

        public void AddTableRow(string source, string destination, string convertorder, string tomake,
            string towidth, string toheight, string tofilename)
        {
            ListViewItem lvi = new ListViewItem(source);
            ListViewItem.ListViewSubItem lvi0 = new ListViewItem.ListViewSubItem(lvi, destination);
            ListViewItem.ListViewSubItem lvi1 = new ListViewItem.ListViewSubItem(lvi, convertorder);
            ListViewItem.ListViewSubItem lvi2 = new ListViewItem.ListViewSubItem(lvi, tomake);
            ListViewItem.ListViewSubItem lvi3 = new ListViewItem.ListViewSubItem(lvi, towidth);
            ListViewItem.ListViewSubItem lvi4 = new ListViewItem.ListViewSubItem(lvi, toheight);
            ListViewItem.ListViewSubItem lvi5 = new ListViewItem.ListViewSubItem(lvi, tofilename);

            lvi.SubItems.Add(lvi0);
            lvi.SubItems.Add(lvi1);
            lvi.SubItems.Add(lvi2);
            lvi.SubItems.Add(lvi3);
            lvi.SubItems.Add(lvi4);
            lvi.SubItems.Add(lvi5);

            listviewQueue.Items.Add(lvi);
        }

        public void UpdateRowAsync(int index, string source, string destination, string convertorder, string tomake,
            string towidth, string toheight, string tofilename)
        {
            string[] s = new string[8];
            s[0] = index.ToString();
            s[1] = source;
            s[2] = destination;
            s[3] = convertorder;
            s[4] = tomake;
            s[5] = towidth;
            s[6] = toheight;
            s[7] = tofilename;
            InvokeUpdateRow(s);
        }

        private void UpdateQueueDelegate(object data)
        {
            // Parse the data into it's little pieces.
            string[] rowdata = (string[])data;
            int row = int.Parse(rowdata[0]);
            System.Windows.Forms.ListViewItem RowData = listviewQueue.Items[row];


            // Update a row witth new data.
            for (int index = 0; index < 7; index++)
            {
                RowData.SubItems[index].Text = rowdata[index + 1];
            }
            listviewQueue.Invalidate();
        }

        private void InvokeUpdateRow(string[] rowdata)
        {
            updateRowHandler = new UpdateItemDelegate(UpdateQueueDelegate);
            this.listviewQueue.Invoke(updateRowHandler, new object[] { rowdata });
        }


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

        public void AppendTimestampedLog(string status)
        {
            if (checkboxLogging.Checked == true)
            {
                string tmsg;
                tmsg = "[" + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second + ":" + DateTime.Now.Millisecond + "] ";
                richtextboxLogger.AppendText(tmsg + status + Environment.NewLine);
            }
        }

        public void AppendBoldLog(string status)
        {
            if (checkboxLogging.Checked == true)
            {
               
                    richtextboxLogger.SelectionFont = new Font(richtextboxLogger.Font, richtextboxLogger.Font.Style | FontStyle.Bold);
                    richtextboxLogger.AppendText(status + Environment.NewLine);
                    richtextboxLogger.SelectionFont = new Font(richtextboxLogger.Font, richtextboxLogger.Font.Style);
                
                
            }
        }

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

        public void SetProgressWidth(int t)
        {
            this.panelSettings.Width = t;
        }

        public void SelectSourceItem(string t)
        {
            comboBoxDestination.SelectedIndex = comboBoxDestination.Items.IndexOf(t);
        }

        public void SelectTargetItem(string t)
        {
			
            comboBoxTarget.SelectedIndex = comboBoxTarget.Items.IndexOf(t);
        }

        public void SelectFormatItem(string t)
        {
            comboBoxFolder.SelectedIndex = comboBoxFolder.Items.IndexOf(t);
        }

        public void SetInputPath(string t)
        {
            textBoxAVISYNTH.Text = t;
        }

        public void SetOutputPath(string t)
        {
            textBoxMKVTYPE.Text = t;
        }

        public void SetOptionChecked(bool t)
        {
            checkboxVideoThumbnail.Checked = t;
        }

        public void SetDurationText(string t)
        {
            textBox27.Text = t;
        }

        public void SetJobEnabled(bool t)
        {
            checkboxavisyntha.Checked = t;
        }

        public void SetLengthText(string t)
        {
            labelVideoLength.Text = t;
        }

        public void SetTitleText(string t)
        {
            textBoxVolume2.Text = t;
        }

        public void AddPresetEntry(string t)
        {
            comboBoxPreset.Items.Add(t);
            comboBoxPreset.SelectedIndex = 0;
        }

        public void SelectPresetIndex(string t)
        {
            comboBoxPresetCategory.SelectedIndex = comboBoxPresetCategory.Items.IndexOf(t);
        }

        public void SelectPresetEntry(string t)
        {
            comboBoxPreset.SelectedIndex = comboBoxPreset.Items.IndexOf(t);
        }

        public void AddTargetItem(string t)
        {
            comboBoxTarget.Items.Add(t);
            comboBoxTarget.SelectedIndex = 0;
        }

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
                    SaveSettings();
                }
            }
        }

        public void ResetBusyFlag()
        {
            isBusy = false;
        }

        public void RestartAutoTimer()
        {
            if (checkboxAutoConvert.Checked)
            {
                if (!IsAutoQueueConfigured())
                {
                    return;
                }

                timer1.Stop();
                timer1.Interval = int.Parse(textboxAutoQueue.Text) * 60 * 1000;
                timer1.Start();
            }
        }

        public void SetAutoEnabled(bool t)
        {
            checkboxAutoConvert.Checked = t;
        }

        public void SetWatchFolder(string t)
        {
            textboxAutoQueue2.Text = t;
        }

        public void SetIntervalMinutes(string t)
        {
            textboxAutoQueue.Text = t;
        }

        public void SetAutoOptions(bool t)
        {
            checkboxAggressiveAutoQueue.Checked = t;
            checkAutoQueueLast.Checked = t;
        }

        public void SelectStepOption(string t)
        {
            comboBoxSteps.SelectedIndex = comboBoxSteps.Items.IndexOf(t);
        }

        public void SelectPowerMode(string t)
        {
            headtitle.SelectedIndex = headtitle.Items.IndexOf(t);
        }

        public void SetSkipOption(bool t)
        {
            checkboxBatchConvert.Checked = t;
        }

        public void ClearNormalList()
        {
            listviewOriginalQueue.Items.Clear();
            listviewOriginalQueue.Items.Clear();
        }

        public void AddNormalRow(string source, string filename, string formatfilename)
        {
            ListViewItem lvi = new ListViewItem(source);
            ListViewItem.ListViewSubItem lvi2 = new ListViewItem.ListViewSubItem(lvi, filename);
            ListViewItem.ListViewSubItem lvi3 = new ListViewItem.ListViewSubItem(lvi, formatfilename);

            lvi.SubItems.Add(lvi2);
            lvi.SubItems.Add(lvi3);

            listviewOriginalQueue.Items.Add(lvi);
        }

        public void ClearSecondList()
        {
            listviewTempFiles.Items.Clear();
            listviewTempFiles.Items.Clear();
        }

        public void AddSecondRow(string source, string filename, string formatfilename)
        {
            ListViewItem lvi = new ListViewItem(source);
            ListViewItem.ListViewSubItem lvi2 = new ListViewItem.ListViewSubItem(lvi, filename);
            ListViewItem.ListViewSubItem lvi3 = new ListViewItem.ListViewSubItem(lvi, formatfilename);

            lvi.SubItems.Add(lvi2);
            lvi.SubItems.Add(lvi3);

            listviewTempFiles.Items.Add(lvi);
        }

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
            if (_webBrowserStart.Dock != DockStyle.Fill)
            {
                return;
            }

            _webBrowserBlank.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/interstitial/index.php?source=" + Uri.EscapeDataString(file));
            ClearImportState();
        }

        private void init_main()
        {
            comboBoxMessage.SelectedIndex = 2;
            write_settings("Zalnetra Converter");
            labelVersion.Text = Application.ProductVersion.Substring(0, 4);
        }

        public void OpenInputSource(string file)
        {

            if (!engine.IsValidToken(file))
            {
                string t = engine.GetCurrentOutput();

                if (t != "")
                {
                    file = t;
                }
                else
                {
                    DisableImport();
                    return;
                }
            }


            write_settings(engine.ResolvePath(file));

            if (!engine.SendToQueue(file))
            {
                NavigateStart();
            }
        }

        public void NavigateStart()
        {
            _webBrowserStart.Navigate("http://www.converter-wizard.example/software/videoconverter5/" + get_product() + "/start/index.php" + get_url());
        }

        string get_product()
        {
            return engine.NormalizeValue(comboBoxDestination.Text);
        }

        string get_url()
        {
            return "?version=" + labelVersion.Text;
        }

        private void write_settings(string file)
        {
            Text = file;
            contextMenuNotify.Items[0].Text = "Open " + file;
            _notifyIcon.Text = file;
        }

        public string GetVersion()
        {
            return labelVersion.Text;
        }

        public string GetSelectedProfile()
        {
            return comboBoxDestination.Text;
        }

        public string GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }

        public bool ShellOpenFiles(string[] s)
        {
            ShellFileOperation si = new ShellFileOperation();
            si.Operation = ShellFileOperation.FileOperationType.Action3;
            si.OwnerWindow = this.Handle;
            si.SourcePaths = s;

            return si.Execute();
        }

        public bool ShellCopyFiles(string[] s, string[] ss)
        {
            ShellFileOperation si = new ShellFileOperation();
            si.Operation = ShellFileOperation.FileOperationType.Action1;
            si.OwnerWindow = this.Handle;
            si.SourcePaths = s;
            si.TargetPaths = ss;

            return si.Execute();
        }

        public bool ShellMoveFiles(string[] s, string[] ss)
        {
            ShellFileOperation si = new ShellFileOperation();
            si.Operation = ShellFileOperation.FileOperationType.Action2;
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
                        tfolders = engine.GetPresetNames();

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
            if (textboxAutoQueue2.Text == "")
            {
                return false;
            }

            if (textboxAutoQueue.Text == "")
            {
                return false;
            }

            return true;
        }
        private void aqt_control(object aq, EventArgs e)
        {
            timer1.Stop();
            AppendLogLine("* Automated Queue Tick *");
            string fpath = textboxAutoQueue2.Text;
            try
            {

                string[] folders;
                string[] files;
                int fnumber;
                if (System.IO.Directory.Exists(fpath) == false)
                {
                    timer1.Start();
                    return;
                }
                else
                {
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
                        if (srcFilePath.ToLower().EndsWith("avi") || srcFilePath.ToLower().EndsWith("mpg") || srcFilePath.ToLower().EndsWith("wmv") || srcFilePath.ToLower().EndsWith("vob") || srcFilePath.ToLower().EndsWith("mov"))
                        {
                            info = new System.IO.FileInfo(srcFilePath);
                            DateTime ctime = info.CreationTime, mtime = info.LastWriteTime, earliest2;
                            if (DateTime.Compare(ctime, mtime) > 0)
                                earliest2 = ctime;
                            else if (DateTime.Compare(ctime, mtime) < 0)
                                earliest2 = mtime;
                            else
                                earliest2 = ctime;
                            earliest = DateTime.Now.AddMinutes(-int.Parse(textboxAutoQueue.Text));
                            if (DateTime.Compare(earliest2, earliest) > 0)
                                engine.DeleteFile(srcFilePath);
                        }
                    }
                }
            }
            catch (System.IO.IOException eq)
            {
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

            timer1.Start();
        }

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
                engine.RunCommand(device);
                OpenInputSource(device);
                comboBoxDeviceN.Items.AddRange(engine.GetActiveIds());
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

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SaveSettings();
                engine.SetCropRect(this.Top, this.Left, this.Width, this.Height, panelSettings.Width);
            }
            catch (Exception ex)
            {
                CustomExceptionHandler(1, "Exception", ex);
            }
        }

        // The window's fields to the settings
        private void SaveSettings()
        {
            engine.ApplySettings(textBoxAVISYNTH.Text, comboBoxDestination.Text, comboBoxTarget.Text, textBoxMKVTYPE.Text, comboBoxFolder.Text,
                checkboxVideoThumbnail.Checked, textBox27.Text, checkboxavisyntha.Checked, labelVideoLength.Text, textBoxVolume2.Text,
                checkboxAutoConvert.Checked, textboxAutoQueue2.Text, textboxAutoQueue.Text, checkboxAggressiveAutoQueue.Checked,
                comboBoxSteps.Text, headtitle.Text, checkboxBatchConvert.Checked);
        }

        // A setting changed by the user
        private void SettingChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        // Minimised with hide to tray on: only the tray icon stays
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (checkboxBatchConvert.Checked && FormWindowState.Minimized == WindowState)
            {
                _notifyIcon.Visible = true;
                Hide();
            }
        }

        ///////////////////////
        // ENGINE CALLBACKS
        ///////////////////////

        // A device with an icon: offered in the device lists
        public void LogMessage(string destination)
        {
            comboBoxDestination.Items.Add(destination);
            comboBoxDeviceCategory.Items.Add(destination);
            comboBoxPresetCategory.Items.Add(destination);
        }

        // First run: the device choice
        public void RefreshView()
        {
            FirstRunForm firstRun = new FirstRunForm(engine);
            engine.SetQueue(firstRun);
            firstRun.FormClosed += delegate { engine.SetQueue(null); NavigateStart(); };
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
            return labelStatusValue.Text != "No Active Conversion";
        }

        public bool IsShutdownEnabled()
        {
            return checkboxShutdown.Checked;
        }

        // A queued file
        public void ShowConversionTitle(string title)
        {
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
        public void SetDetails(string msgTitle, string msgText, string msgButton, string msgIcon)
        {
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
            _webBrowserStart.Dock = DockStyle.None;
        }

        ///////////////////////
        // PAGES
        ///////////////////////

        // The value of a name in the query of a page's address
        private static string QueryValue(Uri url, string name)
        {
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
                engine.RenameItem(QueryValue(_webBrowserStart.Url, "url"), Path.GetFileName(QueryValue(_webBrowserStart.Url, "file")));
                tabControlMain.SelectedTab = tabDownloads;
                NavigateStart();
            }
        }

        // Interstitial page: the imported video is converted
        private void ImportPage_TitleChanged(object sender, EventArgs e)
        {
            if (_webBrowserBlank.DocumentTitle == "Import Video")
            {
                engine.DeleteFile(QueryValue(_webBrowserBlank.Url, "source"));
                _webBrowserBlank.Visible = false;
                _webBrowserBlank.Navigate("about:blank");
                tabControlMain.SelectedTab = tabConvert;
            }
        }

        // Wizard pages: the source file is chosen and read by VideoInfo, and the last step converts it
        private void WizardPage_TitleChanged(object sender, EventArgs e)
        {
            string title = _webBrowser.DocumentTitle;
            if (title == "Select Source")
            {
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    wizardSource = openFileDialog.FileName;
                    labelClassicSource.Text = wizardSource;
                    labelPower2Source.Text = wizardSource;
                    engine.SetOutputFolder(wizardSource);
                }
                if (tabControlWizard.SelectedTab == tabPower1)
                {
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
            engine.SelectJob(comboBoxDeviceN.Text);
        }

        ///////////////////////
        // CONTROLS
        ///////////////////////

        private void comboBoxDestination_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxTarget.Items.Clear();
            engine.AddLast(comboBoxDestination.Text);
        }

        private void comboBoxDeviceCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxDevice.Items.Clear();
            engine.AddFirst(comboBoxDeviceCategory.Text);
        }

        private void comboBoxPresetCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxPreset.Items.Clear();
            engine.AddNext(comboBoxPresetCategory.Text);
        }

        private void buttonOpenFiles_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                if (openFileDialog.FileNames.Length == 1)
                {
                    engine.DeleteFile(openFileDialog.FileName);
                }
                else
                {
                    engine.RemoveFiles(openFileDialog.FileNames);
                }
            }
        }

        private void buttonAddToQueue_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) != DialogResult.OK || openFileDialog.FileNames.Length == 0)
            {
                CustomExceptionHandler(2222, "", null);
                return;
            }
            foreach (string file in openFileDialog.FileNames)
            {
                engine.SetItemFields(file, comboBoxDestination.Text, comboBoxTarget.Text, Path.GetFileNameWithoutExtension(file), "");
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (listviewConversion.Items.Count == 0)
            {
                CustomExceptionHandler(2223, "", null);
                return;
            }
            engine.ResetAll();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            engine.ClearCompleted();
        }

        private void buttonSendInput_Click(object sender, EventArgs e)
        {
            engine.RemoveByName(textBox_input.Text);
        }

        private void buttonVideoInfo_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                engine.SetOutputFolder(openFileDialog.FileName);
            }
        }

        private void buttonQueueUp_Click(object sender, EventArgs e)
        {
            if (listviewConversion.SelectedIndices.Count == 1 && listviewConversion.SelectedIndices[0] > 0)
            {
                int index = listviewConversion.SelectedIndices[0];
                engine.StartItem(index);
                MoveQueueRow(index, index - 1);
            }
        }

        private void buttonQueueDown_Click(object sender, EventArgs e)
        {
            if (listviewConversion.SelectedIndices.Count == 1 && listviewConversion.SelectedIndices[0] < listviewConversion.Items.Count - 1)
            {
                int index = listviewConversion.SelectedIndices[0];
                engine.StopItem(index);
                MoveQueueRow(index, index + 1);
            }
        }

        private void MoveQueueRow(int from, int to)
        {
            ListViewItem row = listviewConversion.Items[from];
            listviewConversion.Items.RemoveAt(from);
            listviewConversion.Items.Insert(to, row);
            row.Selected = true;
        }

        private void buttonQueueRemove_Click(object sender, EventArgs e)
        {
            if (listviewConversion.SelectedIndices.Count == 1)
            {
                int index = listviewConversion.SelectedIndices[0];
                engine.RemoveItem(index);
                listviewConversion.Items.RemoveAt(index);
            }
        }

        private void buttonStartWizard_Click(object sender, EventArgs e)
        {
            wizard_load();
            StartWizard(headtitle.Text == "Power" ? "power" : "normal");
        }

        private void buttonProfileAdd_Click(object sender, EventArgs e)
        {
            OpenProfileEditor(true);
        }

        private void buttonProfileEdit_Click(object sender, EventArgs e)
        {
            OpenProfileEditor(false);
        }

        private void OpenProfileEditor(bool newProfile)
        {
            ProfileEditorForm editor = new ProfileEditorForm(engine, comboBoxPresetCategory.Text, comboBoxPreset.Text, newProfile, false);
            engine.SetPlaylist(editor);
            isBusy = true;
            editor.ShowDialog(this);
            editor.Dispose();
        }

        private void buttonProfileDelete_Click(object sender, EventArgs e)
        {
            string profile = comboBoxPreset.Text;
            engine.SetItemOutput(comboBoxPresetCategory.Text, profile);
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
            engine.ClearJob(textBoxAVISYNTH.Text);
            engine.ReleaseJob(textBoxMKVTYPE.Text);
        }

        private int[] SelectedRows(ListView list)
        {
            int[] rows = new int[list.SelectedIndices.Count];
            list.SelectedIndices.CopyTo(rows, 0);
            return rows;
        }

        private void buttonComputerRename_Click(object sender, EventArgs e)
        {
            if (listviewOriginalQueue.SelectedIndices.Count == 1)
            {
                engine.SetItemValue(textBoxAVISYNTH.Text, listviewOriginalQueue.SelectedIndices[0], textBoxLibraryName.Text);
            }
        }

        private void buttonDeviceRename_Click(object sender, EventArgs e)
        {
            if (listviewTempFiles.SelectedIndices.Count == 1)
            {
                engine.SetItemValueRaw(textBoxMKVTYPE.Text, listviewTempFiles.SelectedIndices[0], textBoxLibraryName.Text);
            }
        }

        private void buttonComputerDelete_Click(object sender, EventArgs e)
        {
            engine.SetItemIndexes(textBoxAVISYNTH.Text, SelectedRows(listviewOriginalQueue));
        }

        private void buttonDeviceDelete_Click(object sender, EventArgs e)
        {
            engine.SetItemIndexesRaw(textBoxMKVTYPE.Text, SelectedRows(listviewTempFiles));
        }

        private void buttonComputerCopy_Click(object sender, EventArgs e)
        {
            engine.ClearFlags(textBoxAVISYNTH.Text, textBoxMKVTYPE.Text, SelectedRows(listviewOriginalQueue));
        }

        private void buttonComputerMove_Click(object sender, EventArgs e)
        {
            engine.SetFlags(textBoxAVISYNTH.Text, textBoxMKVTYPE.Text, SelectedRows(listviewOriginalQueue));
        }

        private void buttonDeviceCopy_Click(object sender, EventArgs e)
        {
            engine.AddItemsUnchecked(textBoxMKVTYPE.Text, textBoxAVISYNTH.Text, SelectedRows(listviewTempFiles));
        }

        private void buttonDeviceMove_Click(object sender, EventArgs e)
        {
            engine.AddItemsChecked(textBoxMKVTYPE.Text, textBoxAVISYNTH.Text, SelectedRows(listviewTempFiles));
        }

        private void buttonDownloadCancel_Click(object sender, EventArgs e)
        {
            if (listviewQueue.SelectedIndices.Count == 1)
            {
                engine.PauseItem(listviewQueue.SelectedIndices[0]);
            }
        }

        private void buttonDownloadRemove_Click(object sender, EventArgs e)
        {
            if (listviewQueue.SelectedIndices.Count == 1)
            {
                int index = listviewQueue.SelectedIndices[0];
                engine.ResumeItem(index);
                listviewQueue.Items.RemoveAt(index);
            }
        }

        private void buttonBrowseOutput_Click(object sender, EventArgs e)
        {
            textBoxAVISYNTH.Text = GetFolder(textBoxAVISYNTH.Text);
            SaveSettings();
        }

        private void buttonBrowseDevice_Click(object sender, EventArgs e)
        {
            textBoxMKVTYPE.Text = GetFolder(textBoxMKVTYPE.Text);
            SaveSettings();
        }

        private void buttonBrowseDownload_Click(object sender, EventArgs e)
        {
            textBox27.Text = GetFolder(textBox27.Text);
            SaveSettings();
        }

        private void buttonBrowseWatch_Click(object sender, EventArgs e)
        {
            textboxAutoQueue2.Text = GetFolder(textboxAutoQueue2.Text);
            SaveSettings();
        }

        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            richtextboxLogger.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
