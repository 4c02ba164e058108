using System.Windows.Forms;
using Zalnetra.Core;

namespace Zalnetra
{
    partial class MainForm
    {
        private delegate void UpdateItemDelegate(object data);

        private ConversionController engine;
        private string wizardSource = "";
        private bool isBusy;
        private UpdateItemDelegate updateRowHandler;
        private System.ComponentModel.IContainer components = null;
        private Timer autoQueueTimer;

        // Tray
        private NotifyIcon _notifyIcon;
        private ContextMenuStrip contextMenuNotify;
        private ToolStripMenuItem notifyShowMenuItem;
        private ToolStripMenuItem notifyExitMenuItem;

        // Pages
        private TabControl tabControlMain;
        private TabPage tabHome;
        private TabPage tabWizard;
        private TabPage tabConvert;
        private TabPage tabProfiles;
        private TabPage tabLibrary;
        private TabPage tabDownloads;
        private TabPage tabSettings;
        private TabPage tabConsole;

        // Home
        private Skybound.Gecko.GeckoWebBrowser _webBrowserStart;
        private Skybound.Gecko.GeckoWebBrowser _webBrowserBlank;
        private Label labelVersion;
        private ComboBox comboBoxMessage;

        // Video wizard
        private Skybound.Gecko.GeckoWebBrowser _webBrowser;
        private TabControl tabControlWizard;
        private TabPage tabNormal1;
        private TabPage tabPower1;
        private Panel panelBackStep1;
        private Label labelTitle2;
        private Label labelTitle3;
        private Label labelClassic;
        private Label labelClassicType;
        private Label labelClassicDestination;
        private Label labelClassicSource;
        private TextBox textboxPrompt;
        private Label labelPower2Type;
        private Label labelPower2Source;
        private Label labelPower3Size;
        private GroupBox groupBoxOptions;
        private ComboBox comboBoxDecoder;
        private ComboBox comboBoxSync;
        private ComboBox comboBoxClipLength;
        private NumericUpDown numericUpDownAudioDelay;
        private ComboBox comboBoxDeviceCategory;
        private ComboBox comboBoxDevice;
        private Button buttonStartWizard;

        // Convert
        private ComboBox comboBoxDestination;
        private ComboBox comboBoxTarget;
        private Button buttonOpenFiles;
        private Button buttonAddToQueue;
        private Button buttonStart;
        private Button buttonStop;
        private Button buttonVideoInfo;
        private CheckBox checkboxShutdown;
        private TextBox textBox_input;
        private Button buttonSendInput;
        private GroupBox groupBoxProgress;
        private ProgressBar progressBarConversion;
        private Label labelStatusValue;
        private Label labelSourceValue;
        private Label labelOutputValue;
        private Label labelOutputNameValue;
        private Label labelErrorValue;
        private Label labelSpeedValue;
        private Label labelTimeValue;
        private Label labelSizeValue;
        private Label labelBitrateValue;
        private Label labelDurationValue;
        private ListView listviewConversion;
        private Button buttonQueueUp;
        private Button buttonQueueDown;
        private Button buttonQueueRemove;
        private OpenFileDialog openFileDialog;

        // Profiles
        private ComboBox comboBoxPresetCategory;
        private ComboBox comboBoxPreset;
        private Button buttonProfileAdd;
        private Button buttonProfileEdit;
        private Button buttonProfileDelete;

        // Library
        private ListView listviewLocalLibrary;
        private ListView listviewDeviceLibrary;
        private Button buttonLibraryRefresh;
        private TextBox textBoxLibraryName;
        private Button buttonComputerRename;
        private Button buttonComputerDelete;
        private Button buttonComputerCopy;
        private Button buttonComputerMove;
        private Button buttonDeviceRename;
        private Button buttonDeviceDelete;
        private Button buttonDeviceCopy;
        private Button buttonDeviceMove;

        // Downloads
        private ListView listviewDownloads;
        private Button buttonDownloadCancel;
        private Button buttonDownloadRemove;

        // Settings
        private TextBox textBoxOutputFolder;
        private Button buttonBrowseOutput;
        private TextBox textBoxDeviceFolder;
        private Button buttonBrowseDevice;
        private ComboBox comboBoxPriority;
        private CheckBox checkboxAutoItunesAdd;
        private TextBox textBoxDownloadFolder;
        private Button buttonBrowseDownload;
        private CheckBox checkboxAutoConvert;
        private Label labelFirmware;
        private TextBox textBoxVideoNumber;
        private CheckBox checkboxAutoQueue;
        private TextBox textboxAutoQueueFolder;
        private Button buttonBrowseWatch;
        private TextBox textboxAutoQueueDelay;
        private CheckBox checkboxShowDetails;
        private CheckBox checkAutoQueueLast;
        private ComboBox comboBoxSteps;
        private ComboBox comboBoxWizardMode;
        private CheckBox checkboxHideToTray;
        private Panel panelTitleColumn;
        private ComboBox comboBoxDeviceN;
        private ComboBox comboBoxIndexN;

        // Console
        private CheckBox checkboxLogging;
        private RichTextBox richtextboxLogger;
        private Button buttonClearLog;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.autoQueueTimer = new Timer(this.components);
            this._notifyIcon = new NotifyIcon(this.components);
            this.contextMenuNotify = new ContextMenuStrip(this.components);
            this.notifyShowMenuItem = new ToolStripMenuItem();
            this.notifyExitMenuItem = new ToolStripMenuItem();
            this.tabControlMain = new TabControl();
            this.tabHome = new TabPage();
            this.tabWizard = new TabPage();
            this.tabConvert = new TabPage();
            this.tabProfiles = new TabPage();
            this.tabLibrary = new TabPage();
            this.tabDownloads = new TabPage();
            this.tabSettings = new TabPage();
            this.tabConsole = new TabPage();
            this._webBrowserStart = new Skybound.Gecko.GeckoWebBrowser();
            this._webBrowserBlank = new Skybound.Gecko.GeckoWebBrowser();
            this.labelVersion = new Label();
            this.comboBoxMessage = new ComboBox();
            this._webBrowser = new Skybound.Gecko.GeckoWebBrowser();
            this.tabControlWizard = new TabControl();
            this.tabNormal1 = new TabPage();
            this.tabPower1 = new TabPage();
            this.panelBackStep1 = new Panel();
            this.labelTitle2 = new Label();
            this.labelTitle3 = new Label();
            this.labelClassic = new Label();
            this.labelClassicType = new Label();
            this.labelClassicDestination = new Label();
            this.labelClassicSource = new Label();
            this.textboxPrompt = new TextBox();
            this.labelPower2Type = new Label();
            this.labelPower2Source = new Label();
            this.labelPower3Size = new Label();
            this.groupBoxOptions = new GroupBox();
            this.comboBoxDecoder = new ComboBox();
            this.comboBoxSync = new ComboBox();
            this.comboBoxClipLength = new ComboBox();
            this.numericUpDownAudioDelay = new NumericUpDown();
            this.comboBoxDeviceCategory = new ComboBox();
            this.comboBoxDevice = new ComboBox();
            this.buttonStartWizard = new Button();
            this.comboBoxDestination = new ComboBox();
            this.comboBoxTarget = new ComboBox();
            this.buttonOpenFiles = new Button();
            this.buttonAddToQueue = new Button();
            this.buttonStart = new Button();
            this.buttonStop = new Button();
            this.buttonVideoInfo = new Button();
            this.checkboxShutdown = new CheckBox();
            this.textBox_input = new TextBox();
            this.buttonSendInput = new Button();
            this.groupBoxProgress = new GroupBox();
            this.progressBarConversion = new ProgressBar();
            this.labelStatusValue = new Label();
            this.labelSourceValue = new Label();
            this.labelOutputValue = new Label();
            this.labelOutputNameValue = new Label();
            this.labelErrorValue = new Label();
            this.labelSpeedValue = new Label();
            this.labelTimeValue = new Label();
            this.labelSizeValue = new Label();
            this.labelBitrateValue = new Label();
            this.labelDurationValue = new Label();
            this.listviewConversion = new ListView();
            this.buttonQueueUp = new Button();
            this.buttonQueueDown = new Button();
            this.buttonQueueRemove = new Button();
            this.openFileDialog = new OpenFileDialog();
            this.comboBoxPresetCategory = new ComboBox();
            this.comboBoxPreset = new ComboBox();
            this.buttonProfileAdd = new Button();
            this.buttonProfileEdit = new Button();
            this.buttonProfileDelete = new Button();
            this.listviewLocalLibrary = new ListView();
            this.listviewDeviceLibrary = new ListView();
            this.buttonLibraryRefresh = new Button();
            this.textBoxLibraryName = new TextBox();
            this.buttonComputerRename = new Button();
            this.buttonComputerDelete = new Button();
            this.buttonComputerCopy = new Button();
            this.buttonComputerMove = new Button();
            this.buttonDeviceRename = new Button();
            this.buttonDeviceDelete = new Button();
            this.buttonDeviceCopy = new Button();
            this.buttonDeviceMove = new Button();
            this.listviewDownloads = new ListView();
            this.buttonDownloadCancel = new Button();
            this.buttonDownloadRemove = new Button();
            this.textBoxOutputFolder = new TextBox();
            this.buttonBrowseOutput = new Button();
            this.textBoxDeviceFolder = new TextBox();
            this.buttonBrowseDevice = new Button();
            this.comboBoxPriority = new ComboBox();
            this.checkboxAutoItunesAdd = new CheckBox();
            this.textBoxDownloadFolder = new TextBox();
            this.buttonBrowseDownload = new Button();
            this.checkboxAutoConvert = new CheckBox();
            this.labelFirmware = new Label();
            this.textBoxVideoNumber = new TextBox();
            this.checkboxAutoQueue = new CheckBox();
            this.textboxAutoQueueFolder = new TextBox();
            this.buttonBrowseWatch = new Button();
            this.textboxAutoQueueDelay = new TextBox();
            this.checkboxShowDetails = new CheckBox();
            this.checkAutoQueueLast = new CheckBox();
            this.comboBoxSteps = new ComboBox();
            this.comboBoxWizardMode = new ComboBox();
            this.checkboxHideToTray = new CheckBox();
            this.panelTitleColumn = new Panel();
            this.comboBoxDeviceN = new ComboBox();
            this.comboBoxIndexN = new ComboBox();
            this.checkboxLogging = new CheckBox();
            this.richtextboxLogger = new RichTextBox();
            this.buttonClearLog = new Button();
            this.SuspendLayout();
            //
            // autoQueueTimer
            //
            this.autoQueueTimer.Interval = 60000;
            this.autoQueueTimer.Tick += new System.EventHandler(this.aqt_control);
            //
            // _notifyIcon
            //
            this._notifyIcon.ContextMenuStrip = this.contextMenuNotify;
            this._notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("_notifyIcon.Icon")));
            this._notifyIcon.Text = "Zalnetra Converter";
            this._notifyIcon.MouseClick += new MouseEventHandler(this.NotifyIcon1_MouseClick);
            //
            // contextMenuNotify
            //
            this.contextMenuNotify.Items.AddRange(new ToolStripItem[] { this.notifyShowMenuItem, this.notifyExitMenuItem });
            this.notifyShowMenuItem.Text = "Open Zalnetra Converter";
            this.notifyShowMenuItem.Click += new System.EventHandler(this.NotifyShow_Click);
            this.notifyExitMenuItem.Text = "Exit";
            this.notifyExitMenuItem.Click += new System.EventHandler(this.Notifyexit_Click);
            //
            // tabControlMain
            //
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.TabPages.AddRange(new TabPage[] { this.tabHome, this.tabWizard, this.tabConvert, this.tabProfiles, this.tabLibrary, this.tabDownloads, this.tabSettings, this.tabConsole });
            this.tabHome.Text = "Home";
            this.tabWizard.Text = "Video Wizard";
            this.tabConvert.Text = "Convert";
            this.tabProfiles.Text = "Profiles";
            this.tabLibrary.Text = "Library";
            this.tabDownloads.Text = "Downloads";
            this.tabSettings.Text = "Settings";
            this.tabConsole.Text = "Console";
            //
            // tabHome: the start page, and the interstitial page below it
            //
            this._webBrowserStart.Dock = DockStyle.Fill;
            this._webBrowserStart.DocumentTitleChanged += new System.EventHandler(this.StartPage_TitleChanged);
            this._webBrowserBlank.DocumentTitleChanged += new System.EventHandler(this.ImportPage_TitleChanged);
            this._webBrowserBlank.Visible = false;
            this._webBrowserBlank.Dock = DockStyle.Bottom;
            this._webBrowserBlank.Height = 60;
            this.labelVersion.Dock = DockStyle.Bottom;
            this.labelVersion.Text = "5.00";
            this.comboBoxMessage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMessage.Items.AddRange(new object[] { "Never", "Errors", "Always" });
            this.comboBoxMessage.Visible = false;
            this.tabHome.Controls.Add(this._webBrowserStart);
            this.tabHome.Controls.Add(this._webBrowserBlank);
            this.tabHome.Controls.Add(this.labelVersion);
            this.tabHome.Controls.Add(this.comboBoxMessage);
            //
            // tabWizard: the step labels, the wizard page and its options
            //
            this.tabControlWizard.Dock = DockStyle.Top;
            this.tabControlWizard.Height = 90;
            this.tabControlWizard.TabPages.AddRange(new TabPage[] { this.tabNormal1, this.tabPower1 });
            this.tabNormal1.Text = "Normal";
            this.tabPower1.Text = "Power";
            this.panelBackStep1.Dock = DockStyle.Fill;
            this.panelBackStep1.Controls.Add(Flow(new Label() { Text = "Step 1", AutoSize = true }, this.labelTitle2, this.labelTitle3, this.labelClassic, this.labelClassicType, this.labelClassicDestination, this.labelClassicSource, this.textboxPrompt));
            this.labelTitle2.Text = "Step 2";
            this.labelTitle2.AutoSize = true;
            this.labelTitle3.Text = "Step 3";
            this.labelTitle3.AutoSize = true;
            this.labelClassic.Text = "Classic";
            this.labelClassic.AutoSize = true;
            this.labelClassicType.AutoSize = true;
            this.labelClassicDestination.AutoSize = true;
            this.labelClassicSource.AutoSize = true;
            this.tabNormal1.Controls.Add(this.panelBackStep1);
            this.tabPower1.Controls.Add(Flow(this.labelPower2Type, this.labelPower2Source, this.labelPower3Size));
            this.labelPower2Type.AutoSize = true;
            this.labelPower2Source.AutoSize = true;
            this.labelPower3Size.AutoSize = true;
            this.comboBoxDecoder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDecoder.Items.AddRange(new object[] { "Default Decoder", "Alternate Decoder #1", "Alternate Decoder #2" });
            this.comboBoxSync.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSync.Items.AddRange(new object[] { "Default Sync", "A/V Sync Fix #1", "A/V Sync Fix #2" });
            this.comboBoxClipLength.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxClipLength.Items.AddRange(new object[] { "Off", "15 Seconds Long", "30 Seconds Long", "45 Seconds Long", "60 Seconds Long", "2 Minutes Long", "4 Minutes Long" });
            this.comboBoxDeviceCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDeviceCategory.Width = 220;
            this.comboBoxDeviceCategory.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceCategory_SelectedIndexChanged);
            this.comboBoxDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDevice.Width = 260;
            this.buttonStartWizard.Text = "Start Wizard";
            this.buttonStartWizard.AutoSize = true;
            this.buttonStartWizard.Click += new System.EventHandler(this.buttonStartWizard_Click);
            this.groupBoxOptions.Text = "Options";
            this.groupBoxOptions.Dock = DockStyle.Bottom;
            this.groupBoxOptions.Height = 90;
            this.groupBoxOptions.Controls.Add(Flow(this.comboBoxDeviceCategory, this.comboBoxDevice, this.comboBoxDecoder, this.comboBoxSync, this.numericUpDownAudioDelay, this.comboBoxClipLength, this.buttonStartWizard));
            this._webBrowser.Dock = DockStyle.Fill;
            this._webBrowser.DocumentTitleChanged += new System.EventHandler(this.WizardPage_TitleChanged);
            this.tabWizard.Controls.Add(this._webBrowser);
            this.tabWizard.Controls.Add(this.tabControlWizard);
            this.tabWizard.Controls.Add(this.groupBoxOptions);
            //
            // tabConvert: device and profile, the jobs, the progress panel and the queue
            //
            this.comboBoxDestination.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDestination.Width = 220;
            this.comboBoxDestination.SelectedIndexChanged += new System.EventHandler(this.comboBoxDestination_SelectedIndexChanged);
            this.comboBoxTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTarget.Width = 260;
            this.buttonOpenFiles.Text = "Open and Convert";
            this.buttonOpenFiles.Click += new System.EventHandler(this.buttonOpenFiles_Click);
            this.buttonAddToQueue.Text = "Add to Queue";
            this.buttonAddToQueue.Click += new System.EventHandler(this.buttonAddToQueue_Click);
            this.buttonStart.Text = "Start";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            this.buttonStop.Text = "Stop";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            this.buttonVideoInfo.Text = "Video Info";
            this.buttonVideoInfo.Click += new System.EventHandler(this.buttonVideoInfo_Click);
            this.checkboxShutdown.Text = "Shut down when done";
            this.checkboxShutdown.AutoSize = true;
            this.textBox_input.Width = 200;
            this.buttonSendInput.Text = "Send";
            this.buttonSendInput.Click += new System.EventHandler(this.buttonSendInput_Click);
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.Title = "Select video files";
            this.progressBarConversion.Width = 400;
            this.groupBoxProgress.Text = "Conversion";
            this.groupBoxProgress.Dock = DockStyle.Top;
            this.groupBoxProgress.Height = 140;
            this.groupBoxProgress.Controls.Add(Flow(this.labelStatusValue, this.progressBarConversion, this.labelSourceValue, this.labelOutputValue, this.labelOutputNameValue, this.labelErrorValue, this.labelSpeedValue, this.labelTimeValue, this.labelSizeValue, this.labelBitrateValue, this.labelDurationValue));
            this.listviewConversion.View = View.Details;
            this.listviewConversion.FullRowSelect = true;
            this.listviewConversion.HideSelection = false;
            this.listviewConversion.MultiSelect = false;
            this.listviewConversion.Dock = DockStyle.Fill;
            this.listviewConversion.Columns.Add("Queue", 400);
            this.buttonQueueUp.Text = "Move Up";
            this.buttonQueueUp.Click += new System.EventHandler(this.buttonQueueUp_Click);
            this.buttonQueueDown.Text = "Move Down";
            this.buttonQueueDown.Click += new System.EventHandler(this.buttonQueueDown_Click);
            this.buttonQueueRemove.Text = "Remove";
            this.buttonQueueRemove.Click += new System.EventHandler(this.buttonQueueRemove_Click);
            this.tabConvert.Controls.Add(this.listviewConversion);
            this.tabConvert.Controls.Add(Flow(this.buttonQueueUp, this.buttonQueueDown, this.buttonQueueRemove));
            this.tabConvert.Controls.Add(this.groupBoxProgress);
            this.comboBoxDeviceN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDeviceN.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceN_SelectedIndexChanged);
            this.tabConvert.Controls.Add(Flow(new Label() { Text = "Switch device", AutoSize = true }, this.comboBoxDeviceN));
            this.tabConvert.Controls.Add(Flow(this.comboBoxDestination, this.comboBoxTarget, this.buttonOpenFiles, this.buttonAddToQueue, this.buttonStart, this.buttonStop, this.buttonVideoInfo, this.checkboxShutdown, this.textBox_input, this.buttonSendInput));
            //
            // tabProfiles
            //
            this.comboBoxPresetCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPresetCategory.Width = 220;
            this.comboBoxPresetCategory.SelectedIndexChanged += new System.EventHandler(this.comboBoxPresetCategory_SelectedIndexChanged);
            this.comboBoxPreset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPreset.Width = 260;
            this.buttonProfileAdd.Text = "Add";
            this.buttonProfileAdd.Click += new System.EventHandler(this.buttonProfileAdd_Click);
            this.buttonProfileEdit.Text = "Edit";
            this.buttonProfileEdit.Click += new System.EventHandler(this.buttonProfileEdit_Click);
            this.buttonProfileDelete.Text = "Delete";
            this.buttonProfileDelete.Click += new System.EventHandler(this.buttonProfileDelete_Click);
            this.tabProfiles.Controls.Add(Flow(this.comboBoxPresetCategory, this.comboBoxPreset, this.buttonProfileAdd, this.buttonProfileEdit, this.buttonProfileDelete));
            //
            // tabLibrary: the computer's output folder and the device's folder
            //
            foreach (ListView library in new ListView[] { this.listviewLocalLibrary, this.listviewDeviceLibrary })
            {
                library.View = View.Details;
                library.FullRowSelect = true;
                library.HideSelection = false;
                library.Dock = DockStyle.Fill;
                library.Columns.Add("Name", 260);
                library.Columns.Add("Size", 90);
                library.Columns.Add("Date", 140);
            }
            this.listviewDeviceLibrary.Dock = DockStyle.Bottom;
            this.listviewDeviceLibrary.Height = 200;
            this.buttonLibraryRefresh.Text = "Refresh";
            this.buttonLibraryRefresh.Click += new System.EventHandler(this.buttonLibraryRefresh_Click);
            this.textBoxLibraryName.Width = 200;
            this.buttonComputerRename.Text = "Rename";
            this.buttonComputerRename.Click += new System.EventHandler(this.buttonComputerRename_Click);
            this.buttonComputerDelete.Text = "Delete";
            this.buttonComputerDelete.Click += new System.EventHandler(this.buttonComputerDelete_Click);
            this.buttonComputerCopy.Text = "Copy to Device";
            this.buttonComputerCopy.Click += new System.EventHandler(this.buttonComputerCopy_Click);
            this.buttonComputerMove.Text = "Move to Device";
            this.buttonComputerMove.Click += new System.EventHandler(this.buttonComputerMove_Click);
            this.buttonDeviceRename.Text = "Rename";
            this.buttonDeviceRename.Click += new System.EventHandler(this.buttonDeviceRename_Click);
            this.buttonDeviceDelete.Text = "Delete";
            this.buttonDeviceDelete.Click += new System.EventHandler(this.buttonDeviceDelete_Click);
            this.buttonDeviceCopy.Text = "Copy to Computer";
            this.buttonDeviceCopy.Click += new System.EventHandler(this.buttonDeviceCopy_Click);
            this.buttonDeviceMove.Text = "Move to Computer";
            this.buttonDeviceMove.Click += new System.EventHandler(this.buttonDeviceMove_Click);
            this.tabLibrary.Controls.Add(this.listviewLocalLibrary);
            this.tabLibrary.Controls.Add(Flow(this.buttonComputerRename, this.buttonComputerDelete, this.buttonComputerCopy, this.buttonComputerMove, this.buttonDeviceRename, this.buttonDeviceDelete, this.buttonDeviceCopy, this.buttonDeviceMove));
            this.tabLibrary.Controls.Add(this.listviewDeviceLibrary);
            this.tabLibrary.Controls.Add(Flow(this.buttonLibraryRefresh, this.textBoxLibraryName));
            //
            // tabDownloads
            //
            this.listviewDownloads.View = View.Details;
            this.listviewDownloads.FullRowSelect = true;
            this.listviewDownloads.HideSelection = false;
            this.listviewDownloads.MultiSelect = false;
            this.listviewDownloads.Dock = DockStyle.Fill;
            foreach (string column in new string[] { "Name", "Size", "Downloaded", "Status", "Done", "Speed", "Time Left" })
            {
                this.listviewDownloads.Columns.Add(column, 100);
            }
            this.buttonDownloadCancel.Text = "Cancel";
            this.buttonDownloadCancel.Click += new System.EventHandler(this.buttonDownloadCancel_Click);
            this.buttonDownloadRemove.Text = "Remove";
            this.buttonDownloadRemove.Click += new System.EventHandler(this.buttonDownloadRemove_Click);
            this.tabDownloads.Controls.Add(this.listviewDownloads);
            this.tabDownloads.Controls.Add(Flow(this.buttonDownloadCancel, this.buttonDownloadRemove));
            //
            // tabSettings
            //
            this.comboBoxPriority.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPriority.Items.AddRange(new object[] { "Low", "Below Normal", "Normal", "Above Normal", "High" });
            this.comboBoxSteps.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSteps.Items.AddRange(new object[] { "Show All Steps", "Skip Step 2", "Skip Steps 2 and 3" });
            this.comboBoxWizardMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWizardMode.Items.AddRange(new object[] { "Prompt", "Normal", "Power" });
            foreach (TextBox folder in new TextBox[] { this.textBoxOutputFolder, this.textBoxDeviceFolder, this.textBoxDownloadFolder, this.textboxAutoQueueFolder })
            {
                folder.Width = 300;
            }
            this.buttonBrowseOutput.Text = "Browse";
            this.buttonBrowseOutput.Click += new System.EventHandler(this.buttonBrowseOutput_Click);
            this.buttonBrowseDevice.Text = "Browse";
            this.buttonBrowseDevice.Click += new System.EventHandler(this.buttonBrowseDevice_Click);
            this.buttonBrowseDownload.Text = "Browse";
            this.buttonBrowseDownload.Click += new System.EventHandler(this.buttonBrowseDownload_Click);
            this.buttonBrowseWatch.Text = "Browse";
            this.buttonBrowseWatch.Click += new System.EventHandler(this.buttonBrowseWatch_Click);
            this.checkboxAutoItunesAdd.Text = "Add to iTunes";
            this.checkboxAutoItunesAdd.AutoSize = true;
            this.checkboxAutoConvert.Text = "Convert downloads";
            this.checkboxAutoConvert.AutoSize = true;
            this.labelFirmware.AutoSize = true;
            this.checkboxAutoQueue.Text = "Auto-queue";
            this.checkboxAutoQueue.AutoSize = true;
            this.checkboxShowDetails.Text = "Show details";
            this.checkboxShowDetails.AutoSize = true;
            this.checkAutoQueueLast.Visible = false;
            this.checkboxHideToTray.Text = "Hide to tray";
            this.checkboxHideToTray.AutoSize = true;
            this.panelTitleColumn.Width = 400;
            this.panelTitleColumn.Height = 1;
            this.comboBoxIndexN.Visible = false;
            FlowLayoutPanel settings = Flow(
                new Label() { Text = "Output folder", AutoSize = true }, this.textBoxOutputFolder, this.buttonBrowseOutput,
                new Label() { Text = "Device folder", AutoSize = true }, this.textBoxDeviceFolder, this.buttonBrowseDevice,
                new Label() { Text = "Download folder", AutoSize = true }, this.textBoxDownloadFolder, this.buttonBrowseDownload, this.checkboxAutoConvert,
                new Label() { Text = "Watch folder", AutoSize = true }, this.textboxAutoQueueFolder, this.buttonBrowseWatch, this.checkboxAutoQueue,
                new Label() { Text = "Every (minutes)", AutoSize = true }, this.textboxAutoQueueDelay,
                new Label() { Text = "Priority", AutoSize = true }, this.comboBoxPriority, this.checkboxAutoItunesAdd,
                new Label() { Text = "Firmware", AutoSize = true }, this.labelFirmware,
                new Label() { Text = "Video number", AutoSize = true }, this.textBoxVideoNumber,
                new Label() { Text = "Wizard", AutoSize = true }, this.comboBoxWizardMode, this.comboBoxSteps,
                this.checkboxShowDetails, this.checkAutoQueueLast, this.checkboxHideToTray, this.panelTitleColumn, this.comboBoxIndexN);
            this.tabSettings.Controls.Add(settings);
            // A setting the user changes (and the profile chosen on the Convert tab) applies at once
            foreach (ComboBox choice in new ComboBox[] { this.comboBoxDestination, this.comboBoxTarget, this.comboBoxPriority, this.comboBoxSteps, this.comboBoxWizardMode })
            {
                choice.SelectionChangeCommitted += new System.EventHandler(this.SettingChanged);
            }
            foreach (CheckBox option in new CheckBox[] { this.checkboxAutoItunesAdd, this.checkboxAutoConvert, this.checkboxAutoQueue, this.checkboxShowDetails, this.checkboxHideToTray })
            {
                option.Click += new System.EventHandler(this.SettingChanged);
            }
            foreach (TextBox field in new TextBox[] { this.textBoxOutputFolder, this.textBoxDeviceFolder, this.textBoxDownloadFolder, this.textBoxVideoNumber, this.textboxAutoQueueFolder, this.textboxAutoQueueDelay })
            {
                field.Validated += new System.EventHandler(this.SettingChanged);
            }
            //
            // tabConsole
            //
            this.checkboxLogging.Text = "Enable Console";
            this.checkboxLogging.AutoSize = true;
            this.richtextboxLogger.Dock = DockStyle.Fill;
            this.richtextboxLogger.ReadOnly = true;
            this.buttonClearLog.Text = "Clear Console";
            this.buttonClearLog.AutoSize = true;
            this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
            this.tabConsole.Controls.Add(this.richtextboxLogger);
            this.tabConsole.Controls.Add(Flow(this.checkboxLogging, this.buttonClearLog));
            //
            // MainForm
            //
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.StartPosition = FormStartPosition.Manual;
            this.MinimumSize = new System.Drawing.Size(800, 570);
            this.Controls.Add(this.tabControlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "Zalnetra Converter";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.ResumeLayout(false);
        }

        // A row of controls, docked to the top of its page.
        private static FlowLayoutPanel Flow(params Control[] controls)
        {
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.Dock = DockStyle.Top;
            row.AutoSize = true;
            foreach (Control control in controls)
            {
                if (control is Button || control is Label)
                {
                    control.AutoSize = true;
                }
            }
            row.Controls.AddRange(controls);
            return row;
        }
    }
}
