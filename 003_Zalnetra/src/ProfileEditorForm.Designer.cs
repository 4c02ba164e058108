using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zalnetra
{
 public class ProfileEditorForm : Form
 {
 private IContainer components;
 private TabControl tabMain;
 private TabPage tabGeneral;
 private TabPage tabVideo;
 private TabPage tabAudio;
 private GroupBox grpGProperties;
 private TableLayoutPanel tlpGP;
 private TextBox txtGPName;
 private Label lblGPEncoder;
 private ComboBox cmbGPEncoder;
 private Label lblGPName;
 private TabControl tabMainVideo;
 private TabPage tabVideoGen1;
 private TabPage tabVideoAdv1;
 private TabControl tabMainAudio;
 private TabPage tabAudioGeneral;
 private GroupBox grpA1Properties;
 private TableLayoutPanel tlpA1P;
 private ComboBox cmbA1PSample;
 private Label lblA1PMode;
 private Label lblA1PSample;
 private Label lblA1PBitrate;
 private Label lblA1PCodec;
 private Label lblA1PVolume;
 private ComboBox cmbA1PCodec;
 private ComboBox cmbA1PMode;
 private ComboBox cmbA1PBitrate;
 private TextBox txtA1PVolume;
 private Label lblA1PChannels;
 private ComboBox cmbA1PChannels;
 private GroupBox grpV1Codec;
 private TableLayoutPanel tlpV1Codec;
 private ComboBox cmbV1CCodec;
 private Label lblV1CCodec;
 private Label lblV1CProfile;
 private Label lblV1CLevel;
 private ComboBox cmbV1CProfile;
 private ComboBox cmbV1CLevel;
 private GroupBox grpV1Bitrate;
 private TableLayoutPanel tlpV1Bitrate;
 private Label lblV1BMode;
 private Label lblV1BBitrate;
 private Label lblV1BCQP;
 private Label lblV1BCRF;
 private ComboBox cmbV1BMode;
 private ComboBox cmbV1BBitrate;
 private GroupBox grpGTime;
 private TableLayoutPanel tlpGT;
 private Label lblGTPos;
 private TextBox txtGTPos;
 private Label lblGTDur;
 private TextBox txtGTDur;
 private GroupBox grpV1Resolution;
 private TableLayoutPanel tlpV1Resolution;
 private Label lblV1RWidth;
 private Label lblV1RHeight;
 private Label lblV1RFramerate;
 private Label lblV1RAspect;
 private ComboBox cmbV1RWidth;
 private ComboBox cmbV1RHeight;
 private ComboBox cmbV1RAspect;
 private ComboBox cmbV1RFramerate;
 private TextBox txtV1BCRF;
 private TextBox txtV1BCQP;
 private GroupBox grpV1AutoResize;
 private TableLayoutPanel tlpV1AutoResize;
 private Label lblV1AMaxRes;
 private Label lblV1AMod16;
 private ComboBox cmbV1AMaxRes;
 private CheckBox chkV1AMod16;
 private GroupBox grpA1CLI;
 private TextBox txtA1CCLI;
 private Label lblV1ATotal;
 private CheckBox chkV1ATotal;
 private TabPage tabVideoGen2;
 private Button cmdOk;
 private Button cmdCancel;
 private Label lblV3MThreads;
 private TextBox txtV3MThreads;
 private GroupBox grpV3M;
 private Label lblV3KKeyInt;
 private TextBox txtV3KKeyInt;
 private GroupBox grpV2CLI;
 private TextBox txtV2CCLI;
 private GroupBox grpV2Pad;
 private TableLayoutPanel tlpV2Pad;
 private Label lblV2PTop;
 private NumericUpDown nudV2PRight;
 private NumericUpDown nudV2PBottom;
 private Label lblV2PBottom;
 private NumericUpDown nudV2PTop;
 private Label lblV2PRight;
 private Label lblV2PLeft;
 private NumericUpDown nudV2PLeft;
 private GroupBox grpV2Crop;
 private TableLayoutPanel tlpV2Crop;
 private Label lblV2CTop;
 private NumericUpDown nudV2CRight;
 private NumericUpDown nudV2CBottom;
 private Label lblV2CBottom;
 private NumericUpDown nudV2CTop;
 private Label lblV2CRight;
 private Label lblV2CLeft;
 private NumericUpDown nudV2CLeft;
 private ToolStrip tsMenu;
 private ToolStripButton tsbGeneral;
 private ToolStripButton tsbVideo;
 private ToolStripButton tsbAudio;
 private GroupBox grpV2AVS;
 private TableLayoutPanel tlpV2AVS;
 private Label lblV2AManualFPS;
 private Label lblV2AConvertFPS;
 private Label lblV2AAutoFPS;
 private TextBox txtV2AManualFPS;
 private CheckBox chkV2AAutoFPS;
 private CheckBox chkV2AConvertFPS;
 private CheckBox chkV2AEnabled;
 private Label lblV2AEnabled;
 private CheckBox chkV3MDeinterlace;
 private Label lblV3MDeinterlace;
 private TableLayoutPanel tlpV3RC;
 private Label lblV3RMinBitrate;
 private Label lblV3RMaxBitrate;
 private Label lblV3RBufSize;
 private TextBox txtV3RMinBitrate;
 private TextBox txtV3RMaxBitrate;
 private TextBox txtV3RBufSize;
 private Label lblV3MCABAC;
 private CheckBox chkV3MCABAC;
 private TextBox txtV2AAudioDelay;
 private Label lblV2AAudioDelay;
 private Label lblV3MVGAUUID;
 private CheckBox chkV3MVGAUUID;
 private Label lblV2ASubtitles;
 private CheckBox chkV2ASubtitles;
 private GroupBox grpV2CLI2;
 private GroupBox grpV2CLI1;
 private TextBox txtV2CCLI2;
 private TextBox txtV2CCLI1;

 private global::Zalnetra.Core.ConversionController controller;
 private bool isNewProfile;
 private bool isNameReadOnly;
 private string deviceName;
 private string profileName;
 protected override void Dispose(bool disposing) {
 if (disposing && components != null) {
 components.Dispose();
 }
 base.Dispose(disposing);
 }
 private void InitializeComponent() {
 System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileEditorForm));
 this.tabMain = new System.Windows.Forms.TabControl();
 this.tabGeneral = new System.Windows.Forms.TabPage();
 this.grpGTime = new System.Windows.Forms.GroupBox();
 this.tlpGT = new System.Windows.Forms.TableLayoutPanel();
 this.lblGTPos = new System.Windows.Forms.Label();
 this.txtGTPos = new System.Windows.Forms.TextBox();
 this.lblGTDur = new System.Windows.Forms.Label();
 this.txtGTDur = new System.Windows.Forms.TextBox();
 this.grpGProperties = new System.Windows.Forms.GroupBox();
 this.tlpGP = new System.Windows.Forms.TableLayoutPanel();
 this.txtGPName = new System.Windows.Forms.TextBox();
 this.lblGPEncoder = new System.Windows.Forms.Label();
 this.cmbGPEncoder = new System.Windows.Forms.ComboBox();
 this.lblGPName = new System.Windows.Forms.Label();
 this.tabVideo = new System.Windows.Forms.TabPage();
 this.tabMainVideo = new System.Windows.Forms.TabControl();
 this.tabVideoGen1 = new System.Windows.Forms.TabPage();
 this.grpV1AutoResize = new System.Windows.Forms.GroupBox();
 this.tlpV1AutoResize = new System.Windows.Forms.TableLayoutPanel();
 this.lblV1AMaxRes = new System.Windows.Forms.Label();
 this.cmbV1AMaxRes = new System.Windows.Forms.ComboBox();
 this.lblV1AMod16 = new System.Windows.Forms.Label();
 this.chkV1AMod16 = new System.Windows.Forms.CheckBox();
 this.lblV1ATotal = new System.Windows.Forms.Label();
 this.chkV1ATotal = new System.Windows.Forms.CheckBox();
 this.grpV1Resolution = new System.Windows.Forms.GroupBox();
 this.tlpV1Resolution = new System.Windows.Forms.TableLayoutPanel();
 this.lblV1RWidth = new System.Windows.Forms.Label();
 this.lblV1RHeight = new System.Windows.Forms.Label();
 this.lblV1RFramerate = new System.Windows.Forms.Label();
 this.lblV1RAspect = new System.Windows.Forms.Label();
 this.cmbV1RWidth = new System.Windows.Forms.ComboBox();
 this.cmbV1RHeight = new System.Windows.Forms.ComboBox();
 this.cmbV1RAspect = new System.Windows.Forms.ComboBox();
 this.cmbV1RFramerate = new System.Windows.Forms.ComboBox();
 this.grpV1Bitrate = new System.Windows.Forms.GroupBox();
 this.tlpV1Bitrate = new System.Windows.Forms.TableLayoutPanel();
 this.lblV1BMode = new System.Windows.Forms.Label();
 this.lblV1BBitrate = new System.Windows.Forms.Label();
 this.lblV1BCQP = new System.Windows.Forms.Label();
 this.lblV1BCRF = new System.Windows.Forms.Label();
 this.cmbV1BMode = new System.Windows.Forms.ComboBox();
 this.cmbV1BBitrate = new System.Windows.Forms.ComboBox();
 this.txtV1BCRF = new System.Windows.Forms.TextBox();
 this.txtV1BCQP = new System.Windows.Forms.TextBox();
 this.grpV1Codec = new System.Windows.Forms.GroupBox();
 this.tlpV1Codec = new System.Windows.Forms.TableLayoutPanel();
 this.cmbV1CCodec = new System.Windows.Forms.ComboBox();
 this.lblV1CCodec = new System.Windows.Forms.Label();
 this.lblV1CProfile = new System.Windows.Forms.Label();
 this.lblV1CLevel = new System.Windows.Forms.Label();
 this.cmbV1CProfile = new System.Windows.Forms.ComboBox();
 this.cmbV1CLevel = new System.Windows.Forms.ComboBox();
 this.tabVideoGen2 = new System.Windows.Forms.TabPage();
 this.grpV2CLI2 = new System.Windows.Forms.GroupBox();
 this.txtV2CCLI2 = new System.Windows.Forms.TextBox();
 this.grpV2CLI1 = new System.Windows.Forms.GroupBox();
 this.txtV2CCLI1 = new System.Windows.Forms.TextBox();
 this.grpV2AVS = new System.Windows.Forms.GroupBox();
 this.tlpV2AVS = new System.Windows.Forms.TableLayoutPanel();
 this.chkV2AConvertFPS = new System.Windows.Forms.CheckBox();
 this.txtV2AManualFPS = new System.Windows.Forms.TextBox();
 this.lblV2AConvertFPS = new System.Windows.Forms.Label();
 this.lblV2AManualFPS = new System.Windows.Forms.Label();
 this.chkV2AAutoFPS = new System.Windows.Forms.CheckBox();
 this.chkV2AEnabled = new System.Windows.Forms.CheckBox();
 this.lblV2AAutoFPS = new System.Windows.Forms.Label();
 this.lblV2AEnabled = new System.Windows.Forms.Label();
 this.txtV2AAudioDelay = new System.Windows.Forms.TextBox();
 this.lblV2AAudioDelay = new System.Windows.Forms.Label();
 this.lblV2ASubtitles = new System.Windows.Forms.Label();
 this.chkV2ASubtitles = new System.Windows.Forms.CheckBox();
 this.grpV2Pad = new System.Windows.Forms.GroupBox();
 this.tlpV2Pad = new System.Windows.Forms.TableLayoutPanel();
 this.lblV2PTop = new System.Windows.Forms.Label();
 this.nudV2PRight = new System.Windows.Forms.NumericUpDown();
 this.nudV2PBottom = new System.Windows.Forms.NumericUpDown();
 this.lblV2PBottom = new System.Windows.Forms.Label();
 this.nudV2PTop = new System.Windows.Forms.NumericUpDown();
 this.lblV2PRight = new System.Windows.Forms.Label();
 this.lblV2PLeft = new System.Windows.Forms.Label();
 this.nudV2PLeft = new System.Windows.Forms.NumericUpDown();
 this.grpV2Crop = new System.Windows.Forms.GroupBox();
 this.tlpV2Crop = new System.Windows.Forms.TableLayoutPanel();
 this.lblV2CTop = new System.Windows.Forms.Label();
 this.nudV2CRight = new System.Windows.Forms.NumericUpDown();
 this.nudV2CBottom = new System.Windows.Forms.NumericUpDown();
 this.lblV2CBottom = new System.Windows.Forms.Label();
 this.nudV2CTop = new System.Windows.Forms.NumericUpDown();
 this.lblV2CRight = new System.Windows.Forms.Label();
 this.lblV2CLeft = new System.Windows.Forms.Label();
 this.nudV2CLeft = new System.Windows.Forms.NumericUpDown();
 this.grpV2CLI = new System.Windows.Forms.GroupBox();
 this.txtV2CCLI = new System.Windows.Forms.TextBox();
 this.tabVideoAdv1 = new System.Windows.Forms.TabPage();
 this.grpV3M = new System.Windows.Forms.GroupBox();
 this.tlpV3RC = new System.Windows.Forms.TableLayoutPanel();
 this.txtV3MThreads = new System.Windows.Forms.TextBox();
 this.lblV3MThreads = new System.Windows.Forms.Label();
 this.txtV3KKeyInt = new System.Windows.Forms.TextBox();
 this.lblV3KKeyInt = new System.Windows.Forms.Label();
 this.chkV3MDeinterlace = new System.Windows.Forms.CheckBox();
 this.lblV3RMinBitrate = new System.Windows.Forms.Label();
 this.lblV3MDeinterlace = new System.Windows.Forms.Label();
 this.lblV3RMaxBitrate = new System.Windows.Forms.Label();
 this.lblV3RBufSize = new System.Windows.Forms.Label();
 this.txtV3RMinBitrate = new System.Windows.Forms.TextBox();
 this.txtV3RMaxBitrate = new System.Windows.Forms.TextBox();
 this.txtV3RBufSize = new System.Windows.Forms.TextBox();
 this.lblV3MCABAC = new System.Windows.Forms.Label();
 this.chkV3MCABAC = new System.Windows.Forms.CheckBox();
 this.lblV3MVGAUUID = new System.Windows.Forms.Label();
 this.chkV3MVGAUUID = new System.Windows.Forms.CheckBox();
 this.tabAudio = new System.Windows.Forms.TabPage();
 this.tabMainAudio = new System.Windows.Forms.TabControl();
 this.tabAudioGeneral = new System.Windows.Forms.TabPage();
 this.grpA1CLI = new System.Windows.Forms.GroupBox();
 this.txtA1CCLI = new System.Windows.Forms.TextBox();
 this.grpA1Properties = new System.Windows.Forms.GroupBox();
 this.tlpA1P = new System.Windows.Forms.TableLayoutPanel();
 this.cmbA1PSample = new System.Windows.Forms.ComboBox();
 this.lblA1PMode = new System.Windows.Forms.Label();
 this.lblA1PSample = new System.Windows.Forms.Label();
 this.lblA1PBitrate = new System.Windows.Forms.Label();
 this.lblA1PCodec = new System.Windows.Forms.Label();
 this.lblA1PVolume = new System.Windows.Forms.Label();
 this.cmbA1PCodec = new System.Windows.Forms.ComboBox();
 this.cmbA1PMode = new System.Windows.Forms.ComboBox();
 this.cmbA1PBitrate = new System.Windows.Forms.ComboBox();
 this.txtA1PVolume = new System.Windows.Forms.TextBox();
 this.lblA1PChannels = new System.Windows.Forms.Label();
 this.cmbA1PChannels = new System.Windows.Forms.ComboBox();
 this.cmdOk = new System.Windows.Forms.Button();
 this.cmdCancel = new System.Windows.Forms.Button();
 this.tsMenu = new System.Windows.Forms.ToolStrip();
 this.tsbGeneral = new System.Windows.Forms.ToolStripButton();
 this.tsbVideo = new System.Windows.Forms.ToolStripButton();
 this.tsbAudio = new System.Windows.Forms.ToolStripButton();
 this.tabMain.SuspendLayout();
 this.tabGeneral.SuspendLayout();
 this.grpGTime.SuspendLayout();
 this.tlpGT.SuspendLayout();
 this.grpGProperties.SuspendLayout();
 this.tlpGP.SuspendLayout();
 this.tabVideo.SuspendLayout();
 this.tabMainVideo.SuspendLayout();
 this.tabVideoGen1.SuspendLayout();
 this.grpV1AutoResize.SuspendLayout();
 this.tlpV1AutoResize.SuspendLayout();
 this.grpV1Resolution.SuspendLayout();
 this.tlpV1Resolution.SuspendLayout();
 this.grpV1Bitrate.SuspendLayout();
 this.tlpV1Bitrate.SuspendLayout();
 this.grpV1Codec.SuspendLayout();
 this.tlpV1Codec.SuspendLayout();
 this.tabVideoGen2.SuspendLayout();
 this.grpV2CLI2.SuspendLayout();
 this.grpV2CLI1.SuspendLayout();
 this.grpV2AVS.SuspendLayout();
 this.tlpV2AVS.SuspendLayout();
 this.grpV2Pad.SuspendLayout();
 this.tlpV2Pad.SuspendLayout();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2PRight)).BeginInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2PBottom)).BeginInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2PTop)).BeginInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2PLeft)).BeginInit();
 this.grpV2Crop.SuspendLayout();
 this.tlpV2Crop.SuspendLayout();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2CRight)).BeginInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2CBottom)).BeginInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2CTop)).BeginInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2CLeft)).BeginInit();
 this.grpV2CLI.SuspendLayout();
 this.tabVideoAdv1.SuspendLayout();
 this.grpV3M.SuspendLayout();
 this.tlpV3RC.SuspendLayout();
 this.tabAudio.SuspendLayout();
 this.tabMainAudio.SuspendLayout();
 this.tabAudioGeneral.SuspendLayout();
 this.grpA1CLI.SuspendLayout();
 this.grpA1Properties.SuspendLayout();
 this.tlpA1P.SuspendLayout();
 this.tsMenu.SuspendLayout();
 this.SuspendLayout();
 // 
 // tabMain
 // 
 this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
 | System.Windows.Forms.AnchorStyles.Left) 
 | System.Windows.Forms.AnchorStyles.Right )));
 this.tabMain.Controls.Add(this.tabGeneral);
 this.tabMain.Controls.Add(this.tabVideo);
 this.tabMain.Controls.Add(this.tabAudio);
 this.tabMain.Location = new System.Drawing.Point(0, 4);
 this.tabMain.Name = "tabMain";
 this.tabMain.SelectedIndex = 0;
 this.tabMain.Size = new System.Drawing.Size(796, 397);
 this.tabMain.TabIndex = 0;
 // 
 // tabGeneral
 // 
 this.tabGeneral.BackColor = System.Drawing.Color.White;
 this.tabGeneral.Controls.Add(this.grpGTime);
 this.tabGeneral.Controls.Add(this.grpGProperties);
 this.tabGeneral.Location = new System.Drawing.Point(4, 22);
 this.tabGeneral.Name = "tabGeneral";
 this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
 this.tabGeneral.Size = new System.Drawing.Size(788, 371);
 this.tabGeneral.TabIndex = 0;
 this.tabGeneral.Text = "General";
 // 
 // grpGTime
 // 
 this.grpGTime.Controls.Add(this.tlpGT);
 this.grpGTime.Location = new System.Drawing.Point(8, 93);
 this.grpGTime.Name = "grpGTime";
 this.grpGTime.Size = new System.Drawing.Size(378, 81);
 this.grpGTime.TabIndex = 53;
 this.grpGTime.TabStop = false;
 this.grpGTime.Text = "Encode Time";
 // 
 // tlpGT
 // 
 this.tlpGT.ColumnCount = 2;
 this.tlpGT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpGT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
 this.tlpGT.Controls.Add(this.lblGTPos, 0, 0);
 this.tlpGT.Controls.Add(this.txtGTPos, 1, 0);
 this.tlpGT.Controls.Add(this.lblGTDur, 0, 1);
 this.tlpGT.Controls.Add(this.txtGTDur, 1, 1);
 this.tlpGT.Location = new System.Drawing.Point(6, 19);
 this.tlpGT.Name = "tlpGT";
 this.tlpGT.RowCount = 2;
 this.tlpGT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpGT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpGT.Size = new System.Drawing.Size(366, 51);
 this.tlpGT.TabIndex = 44;
 // 
 // lblGTPos
 // 
 this.lblGTPos.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblGTPos.AutoSize = true;
 this.lblGTPos.Location = new System.Drawing.Point(3, 6);
 this.lblGTPos.Name = "lblGTPos";
 this.lblGTPos.Size = new System.Drawing.Size(97, 13);
 this.lblGTPos.TabIndex = 22;
 this.lblGTPos.Text = "Starting Position (s)";
 // 
 // txtGTPos
 // 
 this.txtGTPos.Location = new System.Drawing.Point(118, 3);
 this.txtGTPos.Name = "txtGTPos";
 this.txtGTPos.Size = new System.Drawing.Size(52, 20);
 this.txtGTPos.TabIndex = 17;
 // 
 // lblGTDur
 // 
 this.lblGTDur.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblGTDur.AutoSize = true;
 this.lblGTDur.Location = new System.Drawing.Point(3, 31);
 this.lblGTDur.Name = "lblGTDur";
 this.lblGTDur.Size = new System.Drawing.Size(109, 13);
 this.lblGTDur.TabIndex = 23;
 this.lblGTDur.Text = "Encoding Duration (s)";
 // 
 // txtGTDur
 // 
 this.txtGTDur.Location = new System.Drawing.Point(118, 28);
 this.txtGTDur.Name = "txtGTDur";
 this.txtGTDur.Size = new System.Drawing.Size(52, 20);
 this.txtGTDur.TabIndex = 18;
 // 
 // grpGProperties
 // 
 this.grpGProperties.Controls.Add(this.tlpGP);
 this.grpGProperties.Location = new System.Drawing.Point(8, 6);
 this.grpGProperties.Name = "grpGProperties";
 this.grpGProperties.Size = new System.Drawing.Size(378, 81);
 this.grpGProperties.TabIndex = 3;
 this.grpGProperties.TabStop = false;
 this.grpGProperties.Text = "General Properties";
 // 
 // tlpGP
 // 
 this.tlpGP.ColumnCount = 2;
 this.tlpGP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpGP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
 this.tlpGP.Controls.Add(this.txtGPName, 1, 0);
 this.tlpGP.Controls.Add(this.lblGPEncoder, 0, 1);
 this.tlpGP.Controls.Add(this.cmbGPEncoder, 1, 1);
 this.tlpGP.Controls.Add(this.lblGPName, 0, 0);
 this.tlpGP.Location = new System.Drawing.Point(6, 19);
 this.tlpGP.Name = "tlpGP";
 this.tlpGP.RowCount = 2;
 this.tlpGP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpGP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpGP.Size = new System.Drawing.Size(366, 52);
 this.tlpGP.TabIndex = 11;
 // 
 // txtGPName
 // 
 this.txtGPName.Dock = System.Windows.Forms.DockStyle.Fill;
 this.txtGPName.Location = new System.Drawing.Point(56, 3);
 this.txtGPName.Name = "txtGPName";
 this.txtGPName.Size = new System.Drawing.Size(307, 20);
 this.txtGPName.TabIndex = 1;
 // 
 // lblGPEncoder
 // 
 this.lblGPEncoder.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblGPEncoder.AutoSize = true;
 this.lblGPEncoder.Location = new System.Drawing.Point(3, 32);
 this.lblGPEncoder.Name = "lblGPEncoder";
 this.lblGPEncoder.Size = new System.Drawing.Size(47, 13);
 this.lblGPEncoder.TabIndex = 8;
 this.lblGPEncoder.Text = "Encoder";
 // 
 // cmbGPEncoder
 // 
 this.cmbGPEncoder.Dock = System.Windows.Forms.DockStyle.Fill;
 this.cmbGPEncoder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbGPEncoder.FormattingEnabled = true;
 this.cmbGPEncoder.Location = new System.Drawing.Point(56, 29);
 this.cmbGPEncoder.Name = "cmbGPEncoder";
 this.cmbGPEncoder.Size = new System.Drawing.Size(307, 21);
 this.cmbGPEncoder.TabIndex = 5;
 // 
 // lblGPName
 // 
 this.lblGPName.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblGPName.AutoSize = true;
 this.lblGPName.Location = new System.Drawing.Point(3, 6);
 this.lblGPName.Name = "lblGPName";
 this.lblGPName.Size = new System.Drawing.Size(35, 13);
 this.lblGPName.TabIndex = 7;
 this.lblGPName.Text = "Name";
 // 
 // tabVideo
 // 
 this.tabVideo.BackColor = System.Drawing.Color.White;
 this.tabVideo.Controls.Add(this.tabMainVideo);
 this.tabVideo.Location = new System.Drawing.Point(4, 22);
 this.tabVideo.Name = "tabVideo";
 this.tabVideo.Padding = new System.Windows.Forms.Padding(3);
 this.tabVideo.Size = new System.Drawing.Size(788, 371);
 this.tabVideo.TabIndex = 1;
 this.tabVideo.Text = "Video";
 // 
 // tabMainVideo
 // 
 this.tabMainVideo.Controls.Add(this.tabVideoGen1);
 this.tabMainVideo.Controls.Add(this.tabVideoGen2);
 this.tabMainVideo.Controls.Add(this.tabVideoAdv1);
 this.tabMainVideo.Dock = System.Windows.Forms.DockStyle.Fill;
 this.tabMainVideo.Location = new System.Drawing.Point(3, 3);
 this.tabMainVideo.Name = "tabMainVideo";
 this.tabMainVideo.SelectedIndex = 0;
 this.tabMainVideo.Size = new System.Drawing.Size(782, 365);
 this.tabMainVideo.TabIndex = 0;
 // 
 // tabVideoGen1
 // 
 this.tabVideoGen1.BackColor = System.Drawing.Color.White;
 this.tabVideoGen1.Controls.Add(this.grpV1AutoResize);
 this.tabVideoGen1.Controls.Add(this.grpV1Resolution);
 this.tabVideoGen1.Controls.Add(this.grpV1Bitrate);
 this.tabVideoGen1.Controls.Add(this.grpV1Codec);
 this.tabVideoGen1.Location = new System.Drawing.Point(4, 22);
 this.tabVideoGen1.Name = "tabVideoGen1";
 this.tabVideoGen1.Padding = new System.Windows.Forms.Padding(3);
 this.tabVideoGen1.Size = new System.Drawing.Size(774, 339);
 this.tabVideoGen1.TabIndex = 0;
 this.tabVideoGen1.Text = "General";
 // 
 // grpV1AutoResize
 // 
 this.grpV1AutoResize.Controls.Add(this.tlpV1AutoResize);
 this.grpV1AutoResize.Location = new System.Drawing.Point(390, 142);
 this.grpV1AutoResize.Name = "grpV1AutoResize";
 this.grpV1AutoResize.Size = new System.Drawing.Size(378, 130);
 this.grpV1AutoResize.TabIndex = 54;
 this.grpV1AutoResize.TabStop = false;
 this.grpV1AutoResize.Text = "AutoResize";
 // 
 // tlpV1AutoResize
 // 
 this.tlpV1AutoResize.ColumnCount = 2;
 this.tlpV1AutoResize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpV1AutoResize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
 this.tlpV1AutoResize.Controls.Add(this.lblV1AMaxRes, 0, 0);
 this.tlpV1AutoResize.Controls.Add(this.cmbV1AMaxRes, 1, 0);
 this.tlpV1AutoResize.Controls.Add(this.lblV1AMod16, 0, 1);
 this.tlpV1AutoResize.Controls.Add(this.chkV1AMod16, 1, 1);
 this.tlpV1AutoResize.Controls.Add(this.lblV1ATotal, 0, 2);
 this.tlpV1AutoResize.Controls.Add(this.chkV1ATotal, 1, 2);
 this.tlpV1AutoResize.Location = new System.Drawing.Point(6, 19);
 this.tlpV1AutoResize.Name = "tlpV1AutoResize";
 this.tlpV1AutoResize.RowCount = 4;
 this.tlpV1AutoResize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1AutoResize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1AutoResize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1AutoResize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
 this.tlpV1AutoResize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
 this.tlpV1AutoResize.Size = new System.Drawing.Size(366, 101);
 this.tlpV1AutoResize.TabIndex = 46;
 // 
 // lblV1AMaxRes
 // 
 this.lblV1AMaxRes.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1AMaxRes.AutoSize = true;
 this.lblV1AMaxRes.Location = new System.Drawing.Point(3, 6);
 this.lblV1AMaxRes.Name = "lblV1AMaxRes";
 this.lblV1AMaxRes.Size = new System.Drawing.Size(80, 13);
 this.lblV1AMaxRes.TabIndex = 23;
 this.lblV1AMaxRes.Text = "Max Resolution";
 // 
 // cmbV1AMaxRes
 // 
 this.cmbV1AMaxRes.FormattingEnabled = true;
 this.cmbV1AMaxRes.Location = new System.Drawing.Point(89, 3);
 this.cmbV1AMaxRes.Name = "cmbV1AMaxRes";
 this.cmbV1AMaxRes.Size = new System.Drawing.Size(90, 21);
 this.cmbV1AMaxRes.TabIndex = 47;
 // 
 // lblV1AMod16
 // 
 this.lblV1AMod16.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1AMod16.AutoSize = true;
 this.lblV1AMod16.Location = new System.Drawing.Point(3, 31);
 this.lblV1AMod16.Name = "lblV1AMod16";
 this.lblV1AMod16.Size = new System.Drawing.Size(63, 13);
 this.lblV1AMod16.TabIndex = 24;
 this.lblV1AMod16.Text = "Mod16 Size";
 // 
 // chkV1AMod16
 // 
 this.chkV1AMod16.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.chkV1AMod16.AutoSize = true;
 this.chkV1AMod16.Location = new System.Drawing.Point(89, 30);
 this.chkV1AMod16.Name = "chkV1AMod16";
 this.chkV1AMod16.Size = new System.Drawing.Size(15, 14);
 this.chkV1AMod16.TabIndex = 49;
 this.chkV1AMod16.UseVisualStyleBackColor = true;
 // 
 // lblV1ATotal
 // 
 this.lblV1ATotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1ATotal.AutoSize = true;
 this.lblV1ATotal.Location = new System.Drawing.Point(3, 56);
 this.lblV1ATotal.Name = "lblV1ATotal";
 this.lblV1ATotal.Size = new System.Drawing.Size(61, 13);
 this.lblV1ATotal.TabIndex = 51;
 this.lblV1ATotal.Text = "Total Pixels";
 // 
 // chkV1ATotal
 // 
 this.chkV1ATotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.chkV1ATotal.AutoSize = true;
 this.chkV1ATotal.Location = new System.Drawing.Point(89, 55);
 this.chkV1ATotal.Name = "chkV1ATotal";
 this.chkV1ATotal.Size = new System.Drawing.Size(15, 14);
 this.chkV1ATotal.TabIndex = 52;
 this.chkV1ATotal.UseVisualStyleBackColor = true;
 // 
 // grpV1Resolution
 // 
 this.grpV1Resolution.Controls.Add(this.tlpV1Resolution);
 this.grpV1Resolution.Location = new System.Drawing.Point(390, 6);
 this.grpV1Resolution.Name = "grpV1Resolution";
 this.grpV1Resolution.Size = new System.Drawing.Size(378, 130);
 this.grpV1Resolution.TabIndex = 53;
 this.grpV1Resolution.TabStop = false;
 this.grpV1Resolution.Text = "Resolution";
 // 
 // tlbV1Resolution
 // 
 this.tlpV1Resolution.ColumnCount = 2;
 this.tlpV1Resolution.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpV1Resolution.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
 this.tlpV1Resolution.Controls.Add(this.lblV1RWidth, 0, 0);
 this.tlpV1Resolution.Controls.Add(this.lblV1RHeight, 0, 1);
 this.tlpV1Resolution.Controls.Add(this.lblV1RFramerate, 0, 3);
 this.tlpV1Resolution.Controls.Add(this.lblV1RAspect, 0, 2);
 this.tlpV1Resolution.Controls.Add(this.cmbV1RWidth, 1, 0);
 this.tlpV1Resolution.Controls.Add(this.cmbV1RHeight, 1, 1);
 this.tlpV1Resolution.Controls.Add(this.cmbV1RAspect, 1, 2);
 this.tlpV1Resolution.Controls.Add(this.cmbV1RFramerate, 1, 3);
 this.tlpV1Resolution.Location = new System.Drawing.Point(6, 19);
 this.tlpV1Resolution.Name = "tlbV1Resolution";
 this.tlpV1Resolution.RowCount = 4;
 this.tlpV1Resolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Resolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Resolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Resolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Resolution.Size = new System.Drawing.Size(366, 102);
 this.tlpV1Resolution.TabIndex = 44;
 // 
 // lblV1RWidth
 // 
 this.lblV1RWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1RWidth.AutoSize = true;
 this.lblV1RWidth.Location = new System.Drawing.Point(3, 6);
 this.lblV1RWidth.Name = "lblV1RWidth";
 this.lblV1RWidth.Size = new System.Drawing.Size(35, 13);
 this.lblV1RWidth.TabIndex = 22;
 this.lblV1RWidth.Text = "Width";
 // 
 // lblV1RHeight
 // 
 this.lblV1RHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1RHeight.AutoSize = true;
 this.lblV1RHeight.Location = new System.Drawing.Point(3, 31);
 this.lblV1RHeight.Name = "lblV1RHeight";
 this.lblV1RHeight.Size = new System.Drawing.Size(38, 13);
 this.lblV1RHeight.TabIndex = 23;
 this.lblV1RHeight.Text = "Height";
 // 
 // lblV1RFramerate
 // 
 this.lblV1RFramerate.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1RFramerate.AutoSize = true;
 this.lblV1RFramerate.Location = new System.Drawing.Point(3, 82);
 this.lblV1RFramerate.Name = "lblV1RFramerate";
 this.lblV1RFramerate.Size = new System.Drawing.Size(54, 13);
 this.lblV1RFramerate.TabIndex = 25;
 this.lblV1RFramerate.Text = "Framerate";
 // 
 // lblV1RAspect
 // 
 this.lblV1RAspect.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1RAspect.AutoSize = true;
 this.lblV1RAspect.Location = new System.Drawing.Point(3, 56);
 this.lblV1RAspect.Name = "lblV1RAspect";
 this.lblV1RAspect.Size = new System.Drawing.Size(68, 13);
 this.lblV1RAspect.TabIndex = 24;
 this.lblV1RAspect.Text = "Aspect Ratio";
 // 
 // cmbV1RWidth
 // 
 this.cmbV1RWidth.FormattingEnabled = true;
 this.cmbV1RWidth.Location = new System.Drawing.Point(77, 3);
 this.cmbV1RWidth.Name = "cmbV1RWidth";
 this.cmbV1RWidth.Size = new System.Drawing.Size(66, 21);
 this.cmbV1RWidth.TabIndex = 26;
 // 
 // cmbV1RHeight
 // 
 this.cmbV1RHeight.FormattingEnabled = true;
 this.cmbV1RHeight.Location = new System.Drawing.Point(77, 28);
 this.cmbV1RHeight.Name = "cmbV1RHeight";
 this.cmbV1RHeight.Size = new System.Drawing.Size(66, 21);
 this.cmbV1RHeight.TabIndex = 27;
 // 
 // cmbV1RAspect
 // 
 this.cmbV1RAspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbV1RAspect.FormattingEnabled = true;
 this.cmbV1RAspect.Location = new System.Drawing.Point(77, 53);
 this.cmbV1RAspect.Name = "cmbV1RAspect";
 this.cmbV1RAspect.Size = new System.Drawing.Size(66, 21);
 this.cmbV1RAspect.TabIndex = 28;
 // 
 // cmbV1RFramerate
 // 
 this.cmbV1RFramerate.FormattingEnabled = true;
 this.cmbV1RFramerate.Location = new System.Drawing.Point(77, 78);
 this.cmbV1RFramerate.Name = "cmbV1RFramerate";
 this.cmbV1RFramerate.Size = new System.Drawing.Size(66, 21);
 this.cmbV1RFramerate.TabIndex = 29;
 // 
 // grpV1Bitrate
 // 
 this.grpV1Bitrate.Controls.Add(this.tlpV1Bitrate);
 this.grpV1Bitrate.Location = new System.Drawing.Point(6, 142);
 this.grpV1Bitrate.Name = "grpV1Bitrate";
 this.grpV1Bitrate.Size = new System.Drawing.Size(378, 130);
 this.grpV1Bitrate.TabIndex = 48;
 this.grpV1Bitrate.TabStop = false;
 this.grpV1Bitrate.Text = "Bitrate";
 // 
 // tlpV1Bitrate
 // 
 this.tlpV1Bitrate.ColumnCount = 2;
 this.tlpV1Bitrate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpV1Bitrate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
 this.tlpV1Bitrate.Controls.Add(this.lblV1BMode, 0, 0);
 this.tlpV1Bitrate.Controls.Add(this.lblV1BBitrate, 0, 1);
 this.tlpV1Bitrate.Controls.Add(this.lblV1BCQP, 0, 3);
 this.tlpV1Bitrate.Controls.Add(this.lblV1BCRF, 0, 2);
 this.tlpV1Bitrate.Controls.Add(this.cmbV1BMode, 1, 0);
 this.tlpV1Bitrate.Controls.Add(this.cmbV1BBitrate, 1, 1);
 this.tlpV1Bitrate.Controls.Add(this.txtV1BCRF, 1, 2);
 this.tlpV1Bitrate.Controls.Add(this.txtV1BCQP, 1, 3);
 this.tlpV1Bitrate.Location = new System.Drawing.Point(6, 19);
 this.tlpV1Bitrate.Name = "tlpV1Bitrate";
 this.tlpV1Bitrate.RowCount = 4;
 this.tlpV1Bitrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Bitrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Bitrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Bitrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Bitrate.Size = new System.Drawing.Size(366, 102);
 this.tlpV1Bitrate.TabIndex = 44;
 // 
 // lblV1BMode
 // 
 this.lblV1BMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1BMode.AutoSize = true;
 this.lblV1BMode.Location = new System.Drawing.Point(3, 6);
 this.lblV1BMode.Name = "lblV1BMode";
 this.lblV1BMode.Size = new System.Drawing.Size(34, 13);
 this.lblV1BMode.TabIndex = 22;
 this.lblV1BMode.Text = "Mode";
 // 
 // lblV1BBitrate
 // 
 this.lblV1BBitrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1BBitrate.AutoSize = true;
 this.lblV1BBitrate.Location = new System.Drawing.Point(3, 31);
 this.lblV1BBitrate.Name = "lblV1BBitrate";
 this.lblV1BBitrate.Size = new System.Drawing.Size(69, 13);
 this.lblV1BBitrate.TabIndex = 23;
 this.lblV1BBitrate.Text = "Bitrate (kbps)";
 // 
 // lblV1BCQP
 // 
 this.lblV1BCQP.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1BCQP.AutoSize = true;
 this.lblV1BCQP.Location = new System.Drawing.Point(3, 82);
 this.lblV1BCQP.Name = "lblV1BCQP";
 this.lblV1BCQP.Size = new System.Drawing.Size(29, 13);
 this.lblV1BCQP.TabIndex = 25;
 this.lblV1BCQP.Text = "CQP";
 this.lblV1BCQP.Visible = false;
 // 
 // lblV1BCRF
 // 
 this.lblV1BCRF.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1BCRF.AutoSize = true;
 this.lblV1BCRF.Location = new System.Drawing.Point(3, 56);
 this.lblV1BCRF.Name = "lblV1BCRF";
 this.lblV1BCRF.Size = new System.Drawing.Size(28, 13);
 this.lblV1BCRF.TabIndex = 24;
 this.lblV1BCRF.Text = "CRF";
 this.lblV1BCRF.Visible = false;
 // 
 // cmbV1BMode
 // 
 this.cmbV1BMode.Dock = System.Windows.Forms.DockStyle.Fill;
 this.cmbV1BMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbV1BMode.FormattingEnabled = true;
 this.cmbV1BMode.Location = new System.Drawing.Point(78, 3);
 this.cmbV1BMode.Name = "cmbV1BMode";
 this.cmbV1BMode.Size = new System.Drawing.Size(285, 21);
 this.cmbV1BMode.TabIndex = 26;
 // 
 // cmbV1BBitrate
 // 
 this.cmbV1BBitrate.FormattingEnabled = true;
 this.cmbV1BBitrate.Location = new System.Drawing.Point(78, 28);
 this.cmbV1BBitrate.Name = "cmbV1BBitrate";
 this.cmbV1BBitrate.Size = new System.Drawing.Size(65, 21);
 this.cmbV1BBitrate.TabIndex = 27;
 // 
 // txtV1BCRF
 // 
 this.txtV1BCRF.Location = new System.Drawing.Point(78, 53);
 this.txtV1BCRF.Name = "txtV1BCRF";
 this.txtV1BCRF.Size = new System.Drawing.Size(65, 20);
 this.txtV1BCRF.TabIndex = 28;
 this.txtV1BCRF.Visible = false;
 // 
 // txtV1BCQP
 // 
 this.txtV1BCQP.Location = new System.Drawing.Point(78, 78);
 this.txtV1BCQP.Name = "txtV1BCQP";
 this.txtV1BCQP.Size = new System.Drawing.Size(65, 20);
 this.txtV1BCQP.TabIndex = 29;
 this.txtV1BCQP.Visible = false;
 // 
 // grV1Codec
 // 
 this.grpV1Codec.Controls.Add(this.tlpV1Codec);
 this.grpV1Codec.Location = new System.Drawing.Point(6, 6);
 this.grpV1Codec.Name = "grV1Codec";
 this.grpV1Codec.Size = new System.Drawing.Size(378, 130);
 this.grpV1Codec.TabIndex = 46;
 this.grpV1Codec.TabStop = false;
 this.grpV1Codec.Text = "Codec";
 // 
 // tlpV1Codec
 // 
 this.tlpV1Codec.ColumnCount = 2;
 this.tlpV1Codec.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpV1Codec.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
 this.tlpV1Codec.Controls.Add(this.cmbV1CCodec, 1, 0);
 this.tlpV1Codec.Controls.Add(this.lblV1CCodec, 0, 0);
 this.tlpV1Codec.Controls.Add(this.lblV1CProfile, 0, 1);
 this.tlpV1Codec.Controls.Add(this.lblV1CLevel, 0, 2);
 this.tlpV1Codec.Controls.Add(this.cmbV1CProfile, 1, 1);
 this.tlpV1Codec.Controls.Add(this.cmbV1CLevel, 1, 2);
 this.tlpV1Codec.Location = new System.Drawing.Point(6, 19);
 this.tlpV1Codec.Name = "tlpV1Codec";
 this.tlpV1Codec.RowCount = 3;
 this.tlpV1Codec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Codec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Codec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV1Codec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
 this.tlpV1Codec.Size = new System.Drawing.Size(366, 77);
 this.tlpV1Codec.TabIndex = 46;
 // 
 // cmbV1CCodec
 // 
 this.cmbV1CCodec.Dock = System.Windows.Forms.DockStyle.Fill;
 this.cmbV1CCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbV1CCodec.FormattingEnabled = true;
 this.cmbV1CCodec.Location = new System.Drawing.Point(77, 3);
 this.cmbV1CCodec.Name = "cmbV1CCodec";
 this.cmbV1CCodec.Size = new System.Drawing.Size(286, 21);
 this.cmbV1CCodec.TabIndex = 47;
 this.cmbV1CCodec.SelectedIndexChanged += new System.EventHandler(this.cmbV1CCodec_SelectedIndexChanged);
 // 
 // lblV1CCodec
 // 
 this.lblV1CCodec.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1CCodec.AutoSize = true;
 this.lblV1CCodec.Location = new System.Drawing.Point(3, 6);
 this.lblV1CCodec.Name = "lblV1CCodec";
 this.lblV1CCodec.Size = new System.Drawing.Size(68, 13);
 this.lblV1CCodec.TabIndex = 22;
 this.lblV1CCodec.Text = "Video Codec";
 // 
 // lblV1CProfile
 // 
 this.lblV1CProfile.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1CProfile.AutoSize = true;
 this.lblV1CProfile.Location = new System.Drawing.Point(3, 31);
 this.lblV1CProfile.Name = "lblV1CProfile";
 this.lblV1CProfile.Size = new System.Drawing.Size(36, 13);
 this.lblV1CProfile.TabIndex = 23;
 this.lblV1CProfile.Text = "Profile";
 // 
 // lblV1CLevel
 // 
 this.lblV1CLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV1CLevel.AutoSize = true;
 this.lblV1CLevel.Location = new System.Drawing.Point(3, 57);
 this.lblV1CLevel.Name = "lblV1CLevel";
 this.lblV1CLevel.Size = new System.Drawing.Size(33, 13);
 this.lblV1CLevel.TabIndex = 24;
 this.lblV1CLevel.Text = "Level";
 // 
 // cmbV1CProfile
 // 
 this.cmbV1CProfile.Dock = System.Windows.Forms.DockStyle.Fill;
 this.cmbV1CProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbV1CProfile.FormattingEnabled = true;
 this.cmbV1CProfile.Location = new System.Drawing.Point(77, 28);
 this.cmbV1CProfile.Name = "cmbV1CProfile";
 this.cmbV1CProfile.Size = new System.Drawing.Size(286, 21);
 this.cmbV1CProfile.TabIndex = 48;
 // 
 // cmbV1CLevel
 // 
 this.cmbV1CLevel.Dock = System.Windows.Forms.DockStyle.Fill;
 this.cmbV1CLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbV1CLevel.FormattingEnabled = true;
 this.cmbV1CLevel.Location = new System.Drawing.Point(77, 53);
 this.cmbV1CLevel.Name = "cmbV1CLevel";
 this.cmbV1CLevel.Size = new System.Drawing.Size(286, 21);
 this.cmbV1CLevel.TabIndex = 49;
 this.cmbV1CLevel.SelectedIndexChanged += new System.EventHandler(this.cmbV1CLevel_SelectedIndexChanged);
 // 
 // tabVideoGen2
 // 
 this.tabVideoGen2.BackColor = System.Drawing.Color.White;
 this.tabVideoGen2.Controls.Add(this.grpV2CLI2);
 this.tabVideoGen2.Controls.Add(this.grpV2CLI1);
 this.tabVideoGen2.Controls.Add(this.grpV2AVS);
 this.tabVideoGen2.Controls.Add(this.grpV2Pad);
 this.tabVideoGen2.Controls.Add(this.grpV2Crop);
 this.tabVideoGen2.Controls.Add(this.grpV2CLI);
 this.tabVideoGen2.Location = new System.Drawing.Point(4, 22);
 this.tabVideoGen2.Name = "tabVideoGen2";
 this.tabVideoGen2.Size = new System.Drawing.Size(774, 339);
 this.tabVideoGen2.TabIndex = 3;
 this.tabVideoGen2.Text = "General 2";
 // 
 // grpV2CLI2
 // 
 this.grpV2CLI2.Controls.Add(this.txtV2CCLI2);
 this.grpV2CLI2.Location = new System.Drawing.Point(390, 237);
 this.grpV2CLI2.Name = "grpV2CLI2";
 this.grpV2CLI2.Size = new System.Drawing.Size(378, 89);
 this.grpV2CLI2.TabIndex = 55;
 this.grpV2CLI2.TabStop = false;
 this.grpV2CLI2.Text = "Second Pass CLI Parameters";
 // 
 // txtV2CCLI2
 // 
 this.txtV2CCLI2.Location = new System.Drawing.Point(6, 19);
 this.txtV2CCLI2.Multiline = true;
 this.txtV2CCLI2.Name = "txtV2CCLI2";
 this.txtV2CCLI2.Size = new System.Drawing.Size(366, 64);
 this.txtV2CCLI2.TabIndex = 0;
 // 
 // grpV2CLI1
 // 
 this.grpV2CLI1.Controls.Add(this.txtV2CCLI1);
 this.grpV2CLI1.Location = new System.Drawing.Point(390, 142);
 this.grpV2CLI1.Name = "grpV2CLI1";
 this.grpV2CLI1.Size = new System.Drawing.Size(378, 89);
 this.grpV2CLI1.TabIndex = 54;
 this.grpV2CLI1.TabStop = false;
 this.grpV2CLI1.Text = "First Pass CLI Parameters";
 // 
 // txtV2CCLI1
 // 
 this.txtV2CCLI1.Location = new System.Drawing.Point(6, 19);
 this.txtV2CCLI1.Multiline = true;
 this.txtV2CCLI1.Name = "txtV2CCLI1";
 this.txtV2CCLI1.Size = new System.Drawing.Size(366, 64);
 this.txtV2CCLI1.TabIndex = 0;
 // 
 // grpV2AVS
 // 
 this.grpV2AVS.Controls.Add(this.tlpV2AVS);
 this.grpV2AVS.Location = new System.Drawing.Point(6, 142);
 this.grpV2AVS.Name = "grpV2AVS";
 this.grpV2AVS.Size = new System.Drawing.Size(378, 184);
 this.grpV2AVS.TabIndex = 53;
 this.grpV2AVS.TabStop = false;
 this.grpV2AVS.Text = "AviSynth";
 // 
 // tlpV2AVS
 // 
 this.tlpV2AVS.ColumnCount = 2;
 this.tlpV2AVS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpV2AVS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 293F));
 this.tlpV2AVS.Controls.Add(this.chkV2AConvertFPS, 1, 3);
 this.tlpV2AVS.Controls.Add(this.txtV2AManualFPS, 1, 2);
 this.tlpV2AVS.Controls.Add(this.lblV2AConvertFPS, 0, 3);
 this.tlpV2AVS.Controls.Add(this.lblV2AManualFPS, 0, 2);
 this.tlpV2AVS.Controls.Add(this.chkV2AAutoFPS, 1, 1);
 this.tlpV2AVS.Controls.Add(this.chkV2AEnabled, 1, 0);
 this.tlpV2AVS.Controls.Add(this.lblV2AAutoFPS, 0, 1);
 this.tlpV2AVS.Controls.Add(this.lblV2AEnabled, 0, 0);
 this.tlpV2AVS.Controls.Add(this.txtV2AAudioDelay, 1, 4);
 this.tlpV2AVS.Controls.Add(this.lblV2AAudioDelay, 0, 4);
 this.tlpV2AVS.Controls.Add(this.lblV2ASubtitles, 0, 5);
 this.tlpV2AVS.Controls.Add(this.chkV2ASubtitles, 1, 5);
 this.tlpV2AVS.Location = new System.Drawing.Point(6, 19);
 this.tlpV2AVS.Name = "tlpV2AVS";
 this.tlpV2AVS.RowCount = 6;
 this.tlpV2AVS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV2AVS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV2AVS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV2AVS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV2AVS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV2AVS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV2AVS.Size = new System.Drawing.Size(364, 156);
 this.tlpV2AVS.TabIndex = 41;
 // 
 // chkV2AConvertFPS
 // 
 this.chkV2AConvertFPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.chkV2AConvertFPS.AutoSize = true;
 this.chkV2AConvertFPS.Location = new System.Drawing.Point(74, 84);
 this.chkV2AConvertFPS.Name = "chkV2AConvertFPS";
 this.chkV2AConvertFPS.Size = new System.Drawing.Size(15, 14);
 this.chkV2AConvertFPS.TabIndex = 21;
 this.chkV2AConvertFPS.UseVisualStyleBackColor = true;
 // 
 // txtV2AManualFPS
 // 
 this.txtV2AManualFPS.Location = new System.Drawing.Point(74, 55);
 this.txtV2AManualFPS.Name = "txtV2AManualFPS";
 this.txtV2AManualFPS.Size = new System.Drawing.Size(59, 20);
 this.txtV2AManualFPS.TabIndex = 15;
 // 
 // lblV2AConvertFPS
 // 
 this.lblV2AConvertFPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2AConvertFPS.AutoSize = true;
 this.lblV2AConvertFPS.Location = new System.Drawing.Point(3, 84);
 this.lblV2AConvertFPS.Name = "lblV2AConvertFPS";
 this.lblV2AConvertFPS.Size = new System.Drawing.Size(64, 13);
 this.lblV2AConvertFPS.TabIndex = 12;
 this.lblV2AConvertFPS.Text = "ConvertFPS";
 // 
 // lblV2AManualFPS
 // 
 this.lblV2AManualFPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2AManualFPS.AutoSize = true;
 this.lblV2AManualFPS.Location = new System.Drawing.Point(3, 58);
 this.lblV2AManualFPS.Name = "lblV2AManualFPS";
 this.lblV2AManualFPS.Size = new System.Drawing.Size(65, 13);
 this.lblV2AManualFPS.TabIndex = 8;
 this.lblV2AManualFPS.Text = "Manual FPS";
 // 
 // chkV2AAutoFPS
 // 
 this.chkV2AAutoFPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.chkV2AAutoFPS.AutoSize = true;
 this.chkV2AAutoFPS.Location = new System.Drawing.Point(74, 32);
 this.chkV2AAutoFPS.Name = "chkV2AAutoFPS";
 this.chkV2AAutoFPS.Size = new System.Drawing.Size(15, 14);
 this.chkV2AAutoFPS.TabIndex = 20;
 this.chkV2AAutoFPS.UseVisualStyleBackColor = true;
 // 
 // chkV2AEnabled
 // 
 this.chkV2AEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.chkV2AEnabled.AutoSize = true;
 this.chkV2AEnabled.Location = new System.Drawing.Point(74, 6);
 this.chkV2AEnabled.Name = "chkV2AEnabled";
 this.chkV2AEnabled.Size = new System.Drawing.Size(15, 14);
 this.chkV2AEnabled.TabIndex = 22;
 this.chkV2AEnabled.UseVisualStyleBackColor = true;
 // 
 // lblV2AAutoFPS
 // 
 this.lblV2AAutoFPS.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2AAutoFPS.AutoSize = true;
 this.lblV2AAutoFPS.Location = new System.Drawing.Point(3, 32);
 this.lblV2AAutoFPS.Name = "lblV2AAutoFPS";
 this.lblV2AAutoFPS.Size = new System.Drawing.Size(52, 13);
 this.lblV2AAutoFPS.TabIndex = 13;
 this.lblV2AAutoFPS.Text = "Auto FPS";
 // 
 // lblV2AEnabled
 // 
 this.lblV2AEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2AEnabled.AutoSize = true;
 this.lblV2AEnabled.Location = new System.Drawing.Point(3, 6);
 this.lblV2AEnabled.Name = "lblV2AEnabled";
 this.lblV2AEnabled.Size = new System.Drawing.Size(46, 13);
 this.lblV2AEnabled.TabIndex = 23;
 this.lblV2AEnabled.Text = "Enabled";
 // 
 // txtV2AAudioDelay
 // 
 this.txtV2AAudioDelay.Location = new System.Drawing.Point(74, 107);
 this.txtV2AAudioDelay.Name = "txtV2AAudioDelay";
 this.txtV2AAudioDelay.Size = new System.Drawing.Size(59, 20);
 this.txtV2AAudioDelay.TabIndex = 24;
 // 
 // lblV2AAudioDelay
 // 
 this.lblV2AAudioDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2AAudioDelay.AutoSize = true;
 this.lblV2AAudioDelay.Location = new System.Drawing.Point(3, 110);
 this.lblV2AAudioDelay.Name = "lblV2AAudioDelay";
 this.lblV2AAudioDelay.Size = new System.Drawing.Size(64, 13);
 this.lblV2AAudioDelay.TabIndex = 25;
 this.lblV2AAudioDelay.Text = "Audio Delay";
 // 
 // lblV2ASubtitles
 // 
 this.lblV2ASubtitles.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2ASubtitles.AutoSize = true;
 this.lblV2ASubtitles.Location = new System.Drawing.Point(3, 136);
 this.lblV2ASubtitles.Name = "lblV2ASubtitles";
 this.lblV2ASubtitles.Size = new System.Drawing.Size(47, 13);
 this.lblV2ASubtitles.TabIndex = 26;
 this.lblV2ASubtitles.Text = "Subtitles";
 // 
 // chkV2ASubtitles
 // 
 this.chkV2ASubtitles.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.chkV2ASubtitles.AutoSize = true;
 this.chkV2ASubtitles.Location = new System.Drawing.Point(74, 136);
 this.chkV2ASubtitles.Name = "chkV2ASubtitles";
 this.chkV2ASubtitles.Size = new System.Drawing.Size(15, 14);
 this.chkV2ASubtitles.TabIndex = 27;
 this.chkV2ASubtitles.UseVisualStyleBackColor = true;
 // 
 // grpV2Pad
 // 
 this.grpV2Pad.Controls.Add(this.tlpV2Pad);
 this.grpV2Pad.Location = new System.Drawing.Point(198, 6);
 this.grpV2Pad.Name = "grpV2Pad";
 this.grpV2Pad.Size = new System.Drawing.Size(186, 130);
 this.grpV2Pad.TabIndex = 52;
 this.grpV2Pad.TabStop = false;
 this.grpV2Pad.Text = "Padding";
 // 
 // tlpV2Pad
 // 
 this.tlpV2Pad.ColumnCount = 2;
 this.tlpV2Pad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpV2Pad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
 this.tlpV2Pad.Controls.Add(this.lblV2PTop, 0, 0);
 this.tlpV2Pad.Controls.Add(this.nudV2PRight, 1, 3);
 this.tlpV2Pad.Controls.Add(this.nudV2PBottom, 1, 1);
 this.tlpV2Pad.Controls.Add(this.lblV2PBottom, 0, 1);
 this.tlpV2Pad.Controls.Add(this.nudV2PTop, 1, 0);
 this.tlpV2Pad.Controls.Add(this.lblV2PRight, 0, 3);
 this.tlpV2Pad.Controls.Add(this.lblV2PLeft, 0, 2);
 this.tlpV2Pad.Controls.Add(this.nudV2PLeft, 1, 2);
 this.tlpV2Pad.Location = new System.Drawing.Point(6, 19);
 this.tlpV2Pad.Name = "tlpV2Pad";
 this.tlpV2Pad.RowCount = 4;
 this.tlpV2Pad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV2Pad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV2Pad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV2Pad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV2Pad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
 this.tlpV2Pad.Size = new System.Drawing.Size(143, 102);
 this.tlpV2Pad.TabIndex = 45;
 // 
 // lblV2PTop
 // 
 this.lblV2PTop.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2PTop.AutoSize = true;
 this.lblV2PTop.Location = new System.Drawing.Point(3, 6);
 this.lblV2PTop.Name = "lblV2PTop";
 this.lblV2PTop.Size = new System.Drawing.Size(26, 13);
 this.lblV2PTop.TabIndex = 22;
 this.lblV2PTop.Text = "Top";
 // 
 // nudV2PRight
 // 
 this.nudV2PRight.Location = new System.Drawing.Point(49, 78);
 this.nudV2PRight.Maximum = new decimal(new int[] {
 500,
 0,
 0,
 0});
 this.nudV2PRight.Name = "nudV2PRight";
 this.nudV2PRight.Size = new System.Drawing.Size(56, 20);
 this.nudV2PRight.TabIndex = 47;
 this.nudV2PRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
 // 
 // nudV2PBottom
 // 
 this.nudV2PBottom.Location = new System.Drawing.Point(49, 28);
 this.nudV2PBottom.Maximum = new decimal(new int[] {
 500,
 0,
 0,
 0});
 this.nudV2PBottom.Name = "nudV2PBottom";
 this.nudV2PBottom.Size = new System.Drawing.Size(56, 20);
 this.nudV2PBottom.TabIndex = 1;
 this.nudV2PBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
 // 
 // lblV2PBottom
 // 
 this.lblV2PBottom.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2PBottom.AutoSize = true;
 this.lblV2PBottom.Location = new System.Drawing.Point(3, 31);
 this.lblV2PBottom.Name = "lblV2PBottom";
 this.lblV2PBottom.Size = new System.Drawing.Size(40, 13);
 this.lblV2PBottom.TabIndex = 23;
 this.lblV2PBottom.Text = "Bottom";
 // 
 // nudV2PTop
 // 
 this.nudV2PTop.Location = new System.Drawing.Point(49, 3);
 this.nudV2PTop.Maximum = new decimal(new int[] {
 500,
 0,
 0,
 0});
 this.nudV2PTop.Name = "nudV2PTop";
 this.nudV2PTop.Size = new System.Drawing.Size(56, 20);
 this.nudV2PTop.TabIndex = 0;
 this.nudV2PTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
 // 
 // lblV2PRight
 // 
 this.lblV2PRight.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2PRight.AutoSize = true;
 this.lblV2PRight.Location = new System.Drawing.Point(3, 82);
 this.lblV2PRight.Name = "lblV2PRight";
 this.lblV2PRight.Size = new System.Drawing.Size(32, 13);
 this.lblV2PRight.TabIndex = 25;
 this.lblV2PRight.Text = "Right";
 // 
 // lblV2PLeft
 // 
 this.lblV2PLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2PLeft.AutoSize = true;
 this.lblV2PLeft.Location = new System.Drawing.Point(3, 56);
 this.lblV2PLeft.Name = "lblV2PLeft";
 this.lblV2PLeft.Size = new System.Drawing.Size(25, 13);
 this.lblV2PLeft.TabIndex = 24;
 this.lblV2PLeft.Text = "Left";
 // 
 // nudV2PLeft
 // 
 this.nudV2PLeft.Location = new System.Drawing.Point(49, 53);
 this.nudV2PLeft.Maximum = new decimal(new int[] {
 500,
 0,
 0,
 0});
 this.nudV2PLeft.Name = "nudV2PLeft";
 this.nudV2PLeft.Size = new System.Drawing.Size(56, 20);
 this.nudV2PLeft.TabIndex = 48;
 this.nudV2PLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
 // 
 // grpV2Crop
 // 
 this.grpV2Crop.Controls.Add(this.tlpV2Crop);
 this.grpV2Crop.Location = new System.Drawing.Point(6, 6);
 this.grpV2Crop.Name = "grpV2Crop";
 this.grpV2Crop.Size = new System.Drawing.Size(186, 130);
 this.grpV2Crop.TabIndex = 51;
 this.grpV2Crop.TabStop = false;
 this.grpV2Crop.Text = "Crop";
 // 
 // tlpV2Crop
 // 
 this.tlpV2Crop.ColumnCount = 2;
 this.tlpV2Crop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpV2Crop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
 this.tlpV2Crop.Controls.Add(this.lblV2CTop, 0, 0);
 this.tlpV2Crop.Controls.Add(this.nudV2CRight, 1, 3);
 this.tlpV2Crop.Controls.Add(this.nudV2CBottom, 1, 1);
 this.tlpV2Crop.Controls.Add(this.lblV2CBottom, 0, 1);
 this.tlpV2Crop.Controls.Add(this.nudV2CTop, 1, 0);
 this.tlpV2Crop.Controls.Add(this.lblV2CRight, 0, 3);
 this.tlpV2Crop.Controls.Add(this.lblV2CLeft, 0, 2);
 this.tlpV2Crop.Controls.Add(this.nudV2CLeft, 1, 2);
 this.tlpV2Crop.Location = new System.Drawing.Point(6, 19);
 this.tlpV2Crop.Name = "tlpV2Crop";
 this.tlpV2Crop.RowCount = 4;
 this.tlpV2Crop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV2Crop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV2Crop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV2Crop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpV2Crop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
 this.tlpV2Crop.Size = new System.Drawing.Size(164, 102);
 this.tlpV2Crop.TabIndex = 45;
 // 
 // lblV2CTop
 // 
 this.lblV2CTop.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2CTop.AutoSize = true;
 this.lblV2CTop.Location = new System.Drawing.Point(3, 6);
 this.lblV2CTop.Name = "lblV2CTop";
 this.lblV2CTop.Size = new System.Drawing.Size(26, 13);
 this.lblV2CTop.TabIndex = 22;
 this.lblV2CTop.Text = "Top";
 // 
 // nudV2CRight
 // 
 this.nudV2CRight.Location = new System.Drawing.Point(49, 78);
 this.nudV2CRight.Maximum = new decimal(new int[] {
 500,
 0,
 0,
 0});
 this.nudV2CRight.Name = "nudV2CRight";
 this.nudV2CRight.Size = new System.Drawing.Size(56, 20);
 this.nudV2CRight.TabIndex = 47;
 this.nudV2CRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
 // 
 // nudV2CBottom
 // 
 this.nudV2CBottom.Location = new System.Drawing.Point(49, 28);
 this.nudV2CBottom.Maximum = new decimal(new int[] {
 500,
 0,
 0,
 0});
 this.nudV2CBottom.Name = "nudV2CBottom";
 this.nudV2CBottom.Size = new System.Drawing.Size(56, 20);
 this.nudV2CBottom.TabIndex = 1;
 this.nudV2CBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
 // 
 // lblV2CBottom
 // 
 this.lblV2CBottom.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2CBottom.AutoSize = true;
 this.lblV2CBottom.Location = new System.Drawing.Point(3, 31);
 this.lblV2CBottom.Name = "lblV2CBottom";
 this.lblV2CBottom.Size = new System.Drawing.Size(40, 13);
 this.lblV2CBottom.TabIndex = 23;
 this.lblV2CBottom.Text = "Bottom";
 // 
 // nudV2CTop
 // 
 this.nudV2CTop.Location = new System.Drawing.Point(49, 3);
 this.nudV2CTop.Maximum = new decimal(new int[] {
 500,
 0,
 0,
 0});
 this.nudV2CTop.Name = "nudV2CTop";
 this.nudV2CTop.Size = new System.Drawing.Size(56, 20);
 this.nudV2CTop.TabIndex = 0;
 this.nudV2CTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
 // 
 // lblV2CRight
 // 
 this.lblV2CRight.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2CRight.AutoSize = true;
 this.lblV2CRight.Location = new System.Drawing.Point(3, 82);
 this.lblV2CRight.Name = "lblV2CRight";
 this.lblV2CRight.Size = new System.Drawing.Size(32, 13);
 this.lblV2CRight.TabIndex = 25;
 this.lblV2CRight.Text = "Right";
 // 
 // lblV2CLeft
 // 
 this.lblV2CLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV2CLeft.AutoSize = true;
 this.lblV2CLeft.Location = new System.Drawing.Point(3, 56);
 this.lblV2CLeft.Name = "lblV2CLeft";
 this.lblV2CLeft.Size = new System.Drawing.Size(25, 13);
 this.lblV2CLeft.TabIndex = 24;
 this.lblV2CLeft.Text = "Left";
 // 
 // nudV2CLeft
 // 
 this.nudV2CLeft.Location = new System.Drawing.Point(49, 53);
 this.nudV2CLeft.Maximum = new decimal(new int[] {
 500,
 0,
 0,
 0});
 this.nudV2CLeft.Name = "nudV2CLeft";
 this.nudV2CLeft.Size = new System.Drawing.Size(56, 20);
 this.nudV2CLeft.TabIndex = 48;
 this.nudV2CLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
 // 
 // grpV2CLI
 // 
 this.grpV2CLI.Controls.Add(this.txtV2CCLI);
 this.grpV2CLI.Location = new System.Drawing.Point(390, 6);
 this.grpV2CLI.Name = "grpV2CLI";
 this.grpV2CLI.Size = new System.Drawing.Size(378, 130);
 this.grpV2CLI.TabIndex = 19;
 this.grpV2CLI.TabStop = false;
 this.grpV2CLI.Text = "Additional CLI Parameters";
 // 
 // txtV2CCLI
 // 
 this.txtV2CCLI.Location = new System.Drawing.Point(6, 19);
 this.txtV2CCLI.Multiline = true;
 this.txtV2CCLI.Name = "txtV2CCLI";
 this.txtV2CCLI.Size = new System.Drawing.Size(366, 102);
 this.txtV2CCLI.TabIndex = 0;
 // 
 // tabVideoAdv1
 // 
 this.tabVideoAdv1.BackColor = System.Drawing.Color.White;
 this.tabVideoAdv1.Controls.Add(this.grpV3M);
 this.tabVideoAdv1.Location = new System.Drawing.Point(4, 22);
 this.tabVideoAdv1.Name = "tabVideoAdv1";
 this.tabVideoAdv1.Padding = new System.Windows.Forms.Padding(3);
 this.tabVideoAdv1.Size = new System.Drawing.Size(774, 339);
 this.tabVideoAdv1.TabIndex = 1;
 this.tabVideoAdv1.Text = "Advanced 1";
 // 
 // grpV3M
 // 
 this.grpV3M.Controls.Add(this.tlpV3RC);
 this.grpV3M.Location = new System.Drawing.Point(6, 6);
 this.grpV3M.Name = "grpV3M";
 this.grpV3M.Size = new System.Drawing.Size(378, 237);
 this.grpV3M.TabIndex = 18;
 this.grpV3M.TabStop = false;
 this.grpV3M.Text = "Misc";
 // 
 // tlpV3RC
 // 
 this.tlpV3RC.ColumnCount = 2;
 this.tlpV3RC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpV3RC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
 this.tlpV3RC.Controls.Add(this.txtV3MThreads, 1, 6);
 this.tlpV3RC.Controls.Add(this.lblV3MThreads, 0, 6);
 this.tlpV3RC.Controls.Add(this.txtV3KKeyInt, 1, 3);
 this.tlpV3RC.Controls.Add(this.lblV3KKeyInt, 0, 3);
 this.tlpV3RC.Controls.Add(this.chkV3MDeinterlace, 1, 5);
 this.tlpV3RC.Controls.Add(this.lblV3RMinBitrate, 0, 1);
 this.tlpV3RC.Controls.Add(this.lblV3MDeinterlace, 0, 5);
 this.tlpV3RC.Controls.Add(this.lblV3RMaxBitrate, 0, 2);
 this.tlpV3RC.Controls.Add(this.lblV3RBufSize, 0, 0);
 this.tlpV3RC.Controls.Add(this.txtV3RMinBitrate, 1, 1);
 this.tlpV3RC.Controls.Add(this.txtV3RMaxBitrate, 1, 2);
 this.tlpV3RC.Controls.Add(this.txtV3RBufSize, 1, 0);
 this.tlpV3RC.Controls.Add(this.lblV3MCABAC, 0, 4);
 this.tlpV3RC.Controls.Add(this.chkV3MCABAC, 1, 4);
 this.tlpV3RC.Controls.Add(this.lblV3MVGAUUID, 0, 7);
 this.tlpV3RC.Controls.Add(this.chkV3MVGAUUID, 1, 7);
 this.tlpV3RC.Location = new System.Drawing.Point(6, 19);
 this.tlpV3RC.Name = "tlpV3RC";
 this.tlpV3RC.RowCount = 8;
 this.tlpV3RC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV3RC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV3RC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV3RC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV3RC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV3RC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV3RC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV3RC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpV3RC.Size = new System.Drawing.Size(364, 209);
 this.tlpV3RC.TabIndex = 41;
 // 
 // txtV3MThreads
 // 
 this.txtV3MThreads.Location = new System.Drawing.Point(107, 159);
 this.txtV3MThreads.Name = "txtV3MThreads";
 this.txtV3MThreads.Size = new System.Drawing.Size(59, 20);
 this.txtV3MThreads.TabIndex = 15;
 // 
 // lblV3MThreads
 // 
 this.lblV3MThreads.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV3MThreads.AutoSize = true;
 this.lblV3MThreads.Location = new System.Drawing.Point(3, 162);
 this.lblV3MThreads.Name = "lblV3MThreads";
 this.lblV3MThreads.Size = new System.Drawing.Size(98, 13);
 this.lblV3MThreads.TabIndex = 8;
 this.lblV3MThreads.Text = "Number of Threads";
 // 
 // txtV3KKeyInt
 // 
 this.txtV3KKeyInt.Location = new System.Drawing.Point(107, 81);
 this.txtV3KKeyInt.Name = "txtV3KKeyInt";
 this.txtV3KKeyInt.Size = new System.Drawing.Size(59, 20);
 this.txtV3KKeyInt.TabIndex = 18;
 // 
 // lblV3KKeyInt
 // 
 this.lblV3KKeyInt.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV3KKeyInt.AutoSize = true;
 this.lblV3KKeyInt.Location = new System.Drawing.Point(3, 84);
 this.lblV3KKeyInt.Name = "lblV3KKeyInt";
 this.lblV3KKeyInt.Size = new System.Drawing.Size(89, 13);
 this.lblV3KKeyInt.TabIndex = 13;
 this.lblV3KKeyInt.Text = "Keyframe Interval";
 // 
 // chkV3MDeinterlace
 // 
 this.chkV3MDeinterlace.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.chkV3MDeinterlace.AutoSize = true;
 this.chkV3MDeinterlace.Location = new System.Drawing.Point(107, 136);
 this.chkV3MDeinterlace.Name = "chkV3MDeinterlace";
 this.chkV3MDeinterlace.Size = new System.Drawing.Size(15, 14);
 this.chkV3MDeinterlace.TabIndex = 21;
 this.chkV3MDeinterlace.UseVisualStyleBackColor = true;
 // 
 // lblV3RMinBitrate
 // 
 this.lblV3RMinBitrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV3RMinBitrate.AutoSize = true;
 this.lblV3RMinBitrate.Location = new System.Drawing.Point(3, 32);
 this.lblV3RMinBitrate.Name = "lblV3RMinBitrate";
 this.lblV3RMinBitrate.Size = new System.Drawing.Size(81, 13);
 this.lblV3RMinBitrate.TabIndex = 8;
 this.lblV3RMinBitrate.Text = "Minimum Bitrate";
 // 
 // lblV3MDeinterlace
 // 
 this.lblV3MDeinterlace.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV3MDeinterlace.AutoSize = true;
 this.lblV3MDeinterlace.Location = new System.Drawing.Point(3, 136);
 this.lblV3MDeinterlace.Name = "lblV3MDeinterlace";
 this.lblV3MDeinterlace.Size = new System.Drawing.Size(61, 13);
 this.lblV3MDeinterlace.TabIndex = 22;
 this.lblV3MDeinterlace.Text = "Deinterlace";
 // 
 // lblV3RMaxBitrate
 // 
 this.lblV3RMaxBitrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV3RMaxBitrate.AutoSize = true;
 this.lblV3RMaxBitrate.Location = new System.Drawing.Point(3, 58);
 this.lblV3RMaxBitrate.Name = "lblV3RMaxBitrate";
 this.lblV3RMaxBitrate.Size = new System.Drawing.Size(84, 13);
 this.lblV3RMaxBitrate.TabIndex = 12;
 this.lblV3RMaxBitrate.Text = "Maximum Bitrate";
 // 
 // lblV3RBufSize
 // 
 this.lblV3RBufSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV3RBufSize.AutoSize = true;
 this.lblV3RBufSize.Location = new System.Drawing.Point(3, 6);
 this.lblV3RBufSize.Name = "lblV3RBufSize";
 this.lblV3RBufSize.Size = new System.Drawing.Size(58, 13);
 this.lblV3RBufSize.TabIndex = 13;
 this.lblV3RBufSize.Text = "Buffer Size";
 // 
 // txtV3RMinBitrate
 // 
 this.txtV3RMinBitrate.Location = new System.Drawing.Point(107, 29);
 this.txtV3RMinBitrate.Name = "txtV3RMinBitrate";
 this.txtV3RMinBitrate.Size = new System.Drawing.Size(59, 20);
 this.txtV3RMinBitrate.TabIndex = 28;
 // 
 // txtV3RMaxBitrate
 // 
 this.txtV3RMaxBitrate.Location = new System.Drawing.Point(107, 55);
 this.txtV3RMaxBitrate.Name = "txtV3RMaxBitrate";
 this.txtV3RMaxBitrate.Size = new System.Drawing.Size(59, 20);
 this.txtV3RMaxBitrate.TabIndex = 29;
 // 
 // txtV3RBufSize
 // 
 this.txtV3RBufSize.Location = new System.Drawing.Point(107, 3);
 this.txtV3RBufSize.Name = "txtV3RBufSize";
 this.txtV3RBufSize.Size = new System.Drawing.Size(59, 20);
 this.txtV3RBufSize.TabIndex = 34;
 // 
 // lblV3MCABAC
 // 
 this.lblV3MCABAC.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV3MCABAC.AutoSize = true;
 this.lblV3MCABAC.Location = new System.Drawing.Point(3, 110);
 this.lblV3MCABAC.Name = "lblV3MCABAC";
 this.lblV3MCABAC.Size = new System.Drawing.Size(42, 13);
 this.lblV3MCABAC.TabIndex = 35;
 this.lblV3MCABAC.Text = "CABAC";
 // 
 // chkV5QOCABAC
 // 
 this.chkV3MCABAC.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.chkV3MCABAC.AutoSize = true;
 this.chkV3MCABAC.Location = new System.Drawing.Point(107, 110);
 this.chkV3MCABAC.Name = "chkV5QOCABAC";
 this.chkV3MCABAC.Size = new System.Drawing.Size(15, 14);
 this.chkV3MCABAC.TabIndex = 36;
 this.chkV3MCABAC.UseVisualStyleBackColor = true;
 // 
 // lblV3MVGAUUID
 // 
 this.lblV3MVGAUUID.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblV3MVGAUUID.AutoSize = true;
 this.lblV3MVGAUUID.Location = new System.Drawing.Point(3, 189);
 this.lblV3MVGAUUID.Name = "lblV3MVGAUUID";
 this.lblV3MVGAUUID.Size = new System.Drawing.Size(76, 13);
 this.lblV3MVGAUUID.TabIndex = 37;
 this.lblV3MVGAUUID.Text = "5G VGA UUID";
 // 
 // chkV3MVGAUUID
 // 
 this.chkV3MVGAUUID.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.chkV3MVGAUUID.AutoSize = true;
 this.chkV3MVGAUUID.Location = new System.Drawing.Point(107, 188);
 this.chkV3MVGAUUID.Name = "chkV3MVGAUUID";
 this.chkV3MVGAUUID.Size = new System.Drawing.Size(15, 14);
 this.chkV3MVGAUUID.TabIndex = 38;
 this.chkV3MVGAUUID.UseVisualStyleBackColor = true;
 // 
 // tabAudio
 // 
 this.tabAudio.BackColor = System.Drawing.Color.White;
 this.tabAudio.Controls.Add(this.tabMainAudio);
 this.tabAudio.Location = new System.Drawing.Point(4, 22);
 this.tabAudio.Name = "tabAudio";
 this.tabAudio.Size = new System.Drawing.Size(788, 371);
 this.tabAudio.TabIndex = 2;
 this.tabAudio.Text = "Audio";
 // 
 // tabMainAudio
 // 
 this.tabMainAudio.Controls.Add(this.tabAudioGeneral);
 this.tabMainAudio.Dock = System.Windows.Forms.DockStyle.Fill;
 this.tabMainAudio.Location = new System.Drawing.Point(0, 0);
 this.tabMainAudio.Name = "tabMainAudio";
 this.tabMainAudio.SelectedIndex = 0;
 this.tabMainAudio.Size = new System.Drawing.Size(788, 371);
 this.tabMainAudio.TabIndex = 0;
 // 
 // tabAudioGeneral
 // 
 this.tabAudioGeneral.BackColor = System.Drawing.Color.White;
 this.tabAudioGeneral.Controls.Add(this.grpA1CLI);
 this.tabAudioGeneral.Controls.Add(this.grpA1Properties);
 this.tabAudioGeneral.Location = new System.Drawing.Point(4, 22);
 this.tabAudioGeneral.Name = "tabAudioGeneral";
 this.tabAudioGeneral.Padding = new System.Windows.Forms.Padding(3);
 this.tabAudioGeneral.Size = new System.Drawing.Size(780, 345);
 this.tabAudioGeneral.TabIndex = 0;
 this.tabAudioGeneral.Text = "General";
 // 
 // grpA1CLI
 // 
 this.grpA1CLI.Controls.Add(this.txtA1CCLI);
 this.grpA1CLI.Location = new System.Drawing.Point(390, 6);
 this.grpA1CLI.Name = "grpA1CLI";
 this.grpA1CLI.Size = new System.Drawing.Size(378, 148);
 this.grpA1CLI.TabIndex = 19;
 this.grpA1CLI.TabStop = false;
 this.grpA1CLI.Text = "Additional CLI Parameters";
 // 
 // txtA1CCLI
 // 
 this.txtA1CCLI.Location = new System.Drawing.Point(6, 19);
 this.txtA1CCLI.Multiline = true;
 this.txtA1CCLI.Name = "txtA1CCLI";
 this.txtA1CCLI.Size = new System.Drawing.Size(366, 123);
 this.txtA1CCLI.TabIndex = 0;
 // 
 // grpA1Properties
 // 
 this.grpA1Properties.Controls.Add(this.tlpA1P);
 this.grpA1Properties.Location = new System.Drawing.Point(6, 6);
 this.grpA1Properties.Name = "grpA1Properties";
 this.grpA1Properties.Size = new System.Drawing.Size(378, 186);
 this.grpA1Properties.TabIndex = 13;
 this.grpA1Properties.TabStop = false;
 this.grpA1Properties.Text = "Audio Properties";
 // 
 // tlpA1P
 // 
 this.tlpA1P.ColumnCount = 2;
 this.tlpA1P.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
 this.tlpA1P.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
 this.tlpA1P.Controls.Add(this.cmbA1PSample, 1, 4);
 this.tlpA1P.Controls.Add(this.lblA1PMode, 0, 1);
 this.tlpA1P.Controls.Add(this.lblA1PSample, 0, 4);
 this.tlpA1P.Controls.Add(this.lblA1PBitrate, 0, 2);
 this.tlpA1P.Controls.Add(this.lblA1PCodec, 0, 0);
 this.tlpA1P.Controls.Add(this.lblA1PVolume, 0, 5);
 this.tlpA1P.Controls.Add(this.cmbA1PCodec, 1, 0);
 this.tlpA1P.Controls.Add(this.cmbA1PMode, 1, 1);
 this.tlpA1P.Controls.Add(this.cmbA1PBitrate, 1, 2);
 this.tlpA1P.Controls.Add(this.txtA1PVolume, 1, 5);
 this.tlpA1P.Controls.Add(this.lblA1PChannels, 0, 3);
 this.tlpA1P.Controls.Add(this.cmbA1PChannels, 1, 3);
 this.tlpA1P.Location = new System.Drawing.Point(6, 19);
 this.tlpA1P.Name = "tlpA1P";
 this.tlpA1P.RowCount = 6;
 this.tlpA1P.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpA1P.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpA1P.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpA1P.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpA1P.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
 this.tlpA1P.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
 this.tlpA1P.Size = new System.Drawing.Size(366, 156);
 this.tlpA1P.TabIndex = 41;
 // 
 // cmbA1PSample
 // 
 this.cmbA1PSample.FormattingEnabled = true;
 this.cmbA1PSample.Location = new System.Drawing.Point(99, 107);
 this.cmbA1PSample.Name = "cmbA1PSample";
 this.cmbA1PSample.Size = new System.Drawing.Size(125, 21);
 this.cmbA1PSample.TabIndex = 10;
 // 
 // lblA1PMode
 // 
 this.lblA1PMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblA1PMode.AutoSize = true;
 this.lblA1PMode.Location = new System.Drawing.Point(3, 32);
 this.lblA1PMode.Name = "lblA1PMode";
 this.lblA1PMode.Size = new System.Drawing.Size(34, 13);
 this.lblA1PMode.TabIndex = 8;
 this.lblA1PMode.Text = "Mode";
 // 
 // lblA1PSample
 // 
 this.lblA1PSample.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblA1PSample.AutoSize = true;
 this.lblA1PSample.Location = new System.Drawing.Point(3, 110);
 this.lblA1PSample.Name = "lblA1PSample";
 this.lblA1PSample.Size = new System.Drawing.Size(90, 13);
 this.lblA1PSample.TabIndex = 12;
 this.lblA1PSample.Text = "Sample Rate (Hz)";
 // 
 // lblA1PBitrate
 // 
 this.lblA1PBitrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblA1PBitrate.AutoSize = true;
 this.lblA1PBitrate.Location = new System.Drawing.Point(3, 58);
 this.lblA1PBitrate.Name = "lblA1PBitrate";
 this.lblA1PBitrate.Size = new System.Drawing.Size(69, 13);
 this.lblA1PBitrate.TabIndex = 12;
 this.lblA1PBitrate.Text = "Bitrate (kbps)";
 // 
 // lblA1PCodec
 // 
 this.lblA1PCodec.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblA1PCodec.AutoSize = true;
 this.lblA1PCodec.Location = new System.Drawing.Point(3, 6);
 this.lblA1PCodec.Name = "lblA1PCodec";
 this.lblA1PCodec.Size = new System.Drawing.Size(38, 13);
 this.lblA1PCodec.TabIndex = 13;
 this.lblA1PCodec.Text = "Codec";
 // 
 // lblA1PVolume
 // 
 this.lblA1PVolume.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblA1PVolume.AutoSize = true;
 this.lblA1PVolume.Location = new System.Drawing.Point(3, 136);
 this.lblA1PVolume.Name = "lblA1PVolume";
 this.lblA1PVolume.Size = new System.Drawing.Size(59, 13);
 this.lblA1PVolume.TabIndex = 14;
 this.lblA1PVolume.Text = "Volume (%)";
 // 
 // cmbA1PCodec
 // 
 this.cmbA1PCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbA1PCodec.FormattingEnabled = true;
 this.cmbA1PCodec.Location = new System.Drawing.Point(99, 3);
 this.cmbA1PCodec.Name = "cmbA1PCodec";
 this.cmbA1PCodec.Size = new System.Drawing.Size(125, 21);
 this.cmbA1PCodec.TabIndex = 6;
 this.cmbA1PCodec.SelectedIndexChanged += new System.EventHandler(this.cmbA1PCodec_SelectedIndexChanged);
 // 
 // cmbA1PMode
 // 
 this.cmbA1PMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbA1PMode.FormattingEnabled = true;
 this.cmbA1PMode.Location = new System.Drawing.Point(99, 29);
 this.cmbA1PMode.Name = "cmbA1PMode";
 this.cmbA1PMode.Size = new System.Drawing.Size(125, 21);
 this.cmbA1PMode.TabIndex = 8;
 // 
 // cmbA1PBitrate
 // 
 this.cmbA1PBitrate.FormattingEnabled = true;
 this.cmbA1PBitrate.Location = new System.Drawing.Point(99, 55);
 this.cmbA1PBitrate.Name = "cmbA1PBitrate";
 this.cmbA1PBitrate.Size = new System.Drawing.Size(125, 21);
 this.cmbA1PBitrate.TabIndex = 9;
 // 
 // txtA1PVolume
 // 
 this.txtA1PVolume.Location = new System.Drawing.Point(99, 133);
 this.txtA1PVolume.Name = "txtA1PVolume";
 this.txtA1PVolume.Size = new System.Drawing.Size(49, 20);
 this.txtA1PVolume.TabIndex = 34;
 // 
 // lblA1PChannels
 // 
 this.lblA1PChannels.Anchor = System.Windows.Forms.AnchorStyles.Left;
 this.lblA1PChannels.AutoSize = true;
 this.lblA1PChannels.Location = new System.Drawing.Point(3, 84);
 this.lblA1PChannels.Name = "lblA1PChannels";
 this.lblA1PChannels.Size = new System.Drawing.Size(51, 13);
 this.lblA1PChannels.TabIndex = 12;
 this.lblA1PChannels.Text = "Channels";
 // 
 // cmbA1PChannels
 // 
 this.cmbA1PChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbA1PChannels.FormattingEnabled = true;
 this.cmbA1PChannels.Location = new System.Drawing.Point(99, 81);
 this.cmbA1PChannels.Name = "cmbA1PChannels";
 this.cmbA1PChannels.Size = new System.Drawing.Size(125, 21);
 this.cmbA1PChannels.TabIndex = 10;
 // 
 // cmdOk
 // 
 this.cmdOk.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
 this.cmdOk.Location = new System.Drawing.Point(554, 407);
 this.cmdOk.Name = "cmdOk";
 this.cmdOk.Size = new System.Drawing.Size(110, 35);
 this.cmdOk.TabIndex = 5;
 this.cmdOk.Text = "OK";
 this.cmdOk.UseVisualStyleBackColor = true;
 this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
 // 
 // cmdCancel
 // 
 this.cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
 this.cmdCancel.Location = new System.Drawing.Point(670, 407);
 this.cmdCancel.Name = "cmdCancel";
 this.cmdCancel.Size = new System.Drawing.Size(110, 35);
 this.cmdCancel.TabIndex = 6;
 this.cmdCancel.Text = "Cancel";
 this.cmdCancel.UseVisualStyleBackColor = true;
 this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
 // 
 // tsMenu
 // 
 this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
 this.tsbGeneral,
 this.tsbVideo,
 this.tsbAudio});
 this.tsMenu.Location = new System.Drawing.Point(0, 0);
 this.tsMenu.Name = "tsMenu";
 this.tsMenu.Size = new System.Drawing.Size(792, 25);
 this.tsMenu.TabIndex = 7;
 this.tsMenu.Text = "tsMenu";
 // 
 // tsbGeneral
 // 
 this.tsbGeneral.Checked = true;
 this.tsbGeneral.CheckState = System.Windows.Forms.CheckState.Checked;
 this.tsbGeneral.Image = ((System.Drawing.Image)(resources.GetObject("tsbGeneral.Image")));
 this.tsbGeneral.ImageTransparentColor = System.Drawing.Color.Magenta;
 this.tsbGeneral.Name = "tsbGeneral";
 this.tsbGeneral.Size = new System.Drawing.Size(64, 22);
 this.tsbGeneral.Text = "General";
 this.tsbGeneral.Click += new System.EventHandler(this.tsbGeneral_Click);
 // 
 // tsbVideo
 // 
 this.tsbVideo.Image = ((System.Drawing.Image)(resources.GetObject("tsbVideo.Image")));
 this.tsbVideo.ImageTransparentColor = System.Drawing.Color.Magenta;
 this.tsbVideo.Name = "tsbVideo";
 this.tsbVideo.Size = new System.Drawing.Size(53, 22);
 this.tsbVideo.Text = "Video";
 this.tsbVideo.Click += new System.EventHandler(this.tsbVideo_Click);
 // 
 // tsbAudio
 // 
 this.tsbAudio.Image = ((System.Drawing.Image)(resources.GetObject("tsbAudio.Image")));
 this.tsbAudio.ImageTransparentColor = System.Drawing.Color.Magenta;
 this.tsbAudio.Name = "tsbAudio";
 this.tsbAudio.Size = new System.Drawing.Size(54, 22);
 this.tsbAudio.Text = "Audio";
 this.tsbAudio.Click += new System.EventHandler(this.tsbAudio_Click);
 // 
 // ProfileForm
 // 
 this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
 this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
 this.BackColor = System.Drawing.Color.White;
 this.ClientSize = new System.Drawing.Size(792, 454);
 this.Controls.Add(this.tsMenu);
 this.Controls.Add(this.cmdCancel);
 this.Controls.Add(this.cmdOk);
 this.Controls.Add(this.tabMain);
 this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
 this.MinimumSize = new System.Drawing.Size(800, 488);
 this.Name = "ProfileForm";
 this.Text = "Add Profile";
 this.Load += new System.EventHandler(this.ProfileForm_Load);
 this.tabMain.ResumeLayout(false);
 this.tabGeneral.ResumeLayout(false);
 this.grpGTime.ResumeLayout(false);
 this.tlpGT.ResumeLayout(false);
 this.tlpGT.PerformLayout();
 this.grpGProperties.ResumeLayout(false);
 this.tlpGP.ResumeLayout(false);
 this.tlpGP.PerformLayout();
 this.tabVideo.ResumeLayout(false);
 this.tabMainVideo.ResumeLayout(false);
 this.tabVideoGen1.ResumeLayout(false);
 this.grpV1AutoResize.ResumeLayout(false);
 this.tlpV1AutoResize.ResumeLayout(false);
 this.tlpV1AutoResize.PerformLayout();
 this.grpV1Resolution.ResumeLayout(false);
 this.tlpV1Resolution.ResumeLayout(false);
 this.tlpV1Resolution.PerformLayout();
 this.grpV1Bitrate.ResumeLayout(false);
 this.tlpV1Bitrate.ResumeLayout(false);
 this.tlpV1Bitrate.PerformLayout();
 this.grpV1Codec.ResumeLayout(false);
 this.tlpV1Codec.ResumeLayout(false);
 this.tlpV1Codec.PerformLayout();
 this.tabVideoGen2.ResumeLayout(false);
 this.grpV2CLI2.ResumeLayout(false);
 this.grpV2CLI2.PerformLayout();
 this.grpV2CLI1.ResumeLayout(false);
 this.grpV2CLI1.PerformLayout();
 this.grpV2AVS.ResumeLayout(false);
 this.tlpV2AVS.ResumeLayout(false);
 this.tlpV2AVS.PerformLayout();
 this.grpV2Pad.ResumeLayout(false);
 this.tlpV2Pad.ResumeLayout(false);
 this.tlpV2Pad.PerformLayout();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2PRight)).EndInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2PBottom)).EndInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2PTop)).EndInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2PLeft)).EndInit();
 this.grpV2Crop.ResumeLayout(false);
 this.tlpV2Crop.ResumeLayout(false);
 this.tlpV2Crop.PerformLayout();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2CRight)).EndInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2CBottom)).EndInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2CTop)).EndInit();
 ((System.ComponentModel.ISupportInitialize)(this.nudV2CLeft)).EndInit();
 this.grpV2CLI.ResumeLayout(false);
 this.grpV2CLI.PerformLayout();
 this.tabVideoAdv1.ResumeLayout(false);
 this.grpV3M.ResumeLayout(false);
 this.tlpV3RC.ResumeLayout(false);
 this.tlpV3RC.PerformLayout();
 this.tabAudio.ResumeLayout(false);
 this.tabMainAudio.ResumeLayout(false);
 this.tabAudioGeneral.ResumeLayout(false);
 this.grpA1CLI.ResumeLayout(false);
 this.grpA1CLI.PerformLayout();
 this.grpA1Properties.ResumeLayout(false);
 this.tlpA1P.ResumeLayout(false);
 this.tlpA1P.PerformLayout();
 this.tsMenu.ResumeLayout(false);
 this.tsMenu.PerformLayout();
 this.ResumeLayout(false);
 this.PerformLayout();
 }
 public ProfileEditorForm() {
 this.InitializeComponent();
 }

 public ProfileEditorForm(global::Zalnetra.Core.ConversionController zalnetraGUI, string deviceName, string profileName, bool newProfile, bool nameReadOnly) {
 this.InitializeComponent();
 this.WireUpClosing();
 controller = zalnetraGUI;
 isNewProfile = newProfile;
 isNameReadOnly = nameReadOnly;
 this.deviceName = deviceName;
 this.profileName = profileName;
 }

 public void WireUpClosing() {
 Closing += new System.ComponentModel.CancelEventHandler(this.ProfileForm_Closing);
 }

 private void ProfileForm_Load(object sender, EventArgs e) {
 if (isNewProfile) {
 LoadProfile();
 Text = "Add Profile";
 txtGPName.Text = "";
 } else {
 LoadProfile();
 Text = "Edit Profile";
 }
 if (isNameReadOnly) {
 txtGPName.ReadOnly = true;
 }
 }

 private void ProfileForm_Closing(object sender, CancelEventArgs e) {
 controller.ResetBusyFlag();
 }

 private void tsbGeneral_Click(object sender, EventArgs e) {
 tabMain.SelectedTab = tabGeneral;
 UncheckMenuButtons();
 tsbGeneral.Checked = true;
 }

 private void tsbVideo_Click(object sender, EventArgs e) {
 tabMain.SelectedTab = tabVideo;
 UncheckMenuButtons();
 tsbVideo.Checked = true;
 }

 private void tsbAudio_Click(object sender, EventArgs e) {
 tabMain.SelectedTab = tabAudio;
 UncheckMenuButtons();
 tsbAudio.Checked = true;
 }
 private void UncheckMenuButtons() {
 tsbGeneral.Checked = false;
 tsbVideo.Checked = false;
 tsbAudio.Checked = false;
 }

 private void cmbV1CCodec_SelectedIndexChanged(object sender, EventArgs e) {
 if (controller == null) {
 return;
 }
 cmbV1CProfile.Items.Clear();
 cmbV1CLevel.Items.Clear();

 controller.ShowVideoProfilesAndLevels(deviceName, cmbV1CCodec.SelectedItem.ToString());

 if (cmbV1CProfile.SelectedItem == null) {
 cmbV1CProfile.SelectedIndex = 0;
 }

 if (cmbV1CLevel.SelectedItem == null) {
 cmbV1CLevel.SelectedIndex = 0;
 }
 }

 private void cmbV1CLevel_SelectedIndexChanged(object sender, EventArgs e) {
 if (controller == null) {
 return;
 }
 cmbV1BMode.Items.Clear();
 cmbV1BBitrate.Items.Clear();
 cmbV1RWidth.Items.Clear();
 cmbV1RHeight.Items.Clear();
 cmbV1RAspect.Items.Clear();
 cmbV1RFramerate.Items.Clear();
 cmbV1AMaxRes.Items.Clear();

 controller.ShowVideoOptions(deviceName, cmbV1CCodec.SelectedItem.ToString(), cmbV1CLevel.SelectedItem.ToString());

 if (cmbV1BMode.SelectedItem == null) {
 cmbV1BMode.SelectedIndex = 0;
 }

 if (cmbV1RAspect.SelectedItem == null) {
 cmbV1RAspect.SelectedIndex = 0;
 }
 }

 private void cmbA1PCodec_SelectedIndexChanged(object sender, EventArgs e) {
 if (controller == null) {
 return;
 }
 cmbA1PMode.Items.Clear();
 cmbA1PBitrate.Items.Clear();
 cmbA1PChannels.Items.Clear();
 cmbA1PSample.Items.Clear();

 controller.ShowAudioOptions(deviceName, cmbV1CCodec.SelectedItem.ToString(), cmbA1PCodec.SelectedItem.ToString());

 if (cmbA1PMode.SelectedItem == null) {
 cmbA1PMode.SelectedIndex = 0;
 }
 if (cmbA1PChannels.SelectedItem == null) {
 cmbA1PChannels.SelectedIndex = 1;
 }
 }
 private void cmdOk_Click(object sender, EventArgs e) {
 if (!ValidateProfile()) {
 return;
 }
 if (Text == "Add Profile") {
 controller.AddProfile(deviceName, profileName, txtGPName.Text, cmbGPEncoder.Text, txtGTPos.Text, txtGTDur.Text, cmbV1CCodec.Text, cmbV1CProfile.Text, cmbV1CLevel.Text, cmbV1BMode.Text, cmbV1BBitrate.Text, txtV1BCRF.Text, txtV1BCQP.Text, cmbV1RWidth.Text, cmbV1RHeight.Text, cmbV1RAspect.Text, cmbV1RFramerate.Text, cmbV1AMaxRes.Text, chkV1AMod16.Checked, chkV1ATotal.Checked, nudV2CTop.Text, nudV2CBottom.Text, nudV2CLeft.Text, nudV2CRight.Text, nudV2PTop.Text, nudV2PBottom.Text, nudV2PLeft.Text, nudV2PRight.Text, txtV2CCLI.Text, txtV2CCLI1.Text, txtV2CCLI2.Text, chkV2AEnabled.Checked, chkV2AAutoFPS.Checked, txtV2AManualFPS.Text, chkV2AConvertFPS.Checked, txtV2AAudioDelay.Text, chkV2ASubtitles.Checked, txtV3RBufSize.Text, txtV3RMinBitrate.Text, txtV3RMaxBitrate.Text, txtV3KKeyInt.Text, chkV3MDeinterlace.Checked, txtV3MThreads.Text, chkV3MCABAC.Checked, chkV3MVGAUUID.Checked, cmbA1PCodec.Text, cmbA1PMode.Text, cmbA1PBitrate.Text, cmbA1PChannels.Text, cmbA1PSample.Text, txtA1PVolume.Text, txtA1CCLI.Text);
 controller.AddPresetAndList(txtGPName.Text);
 } else {
 controller.UpdateProfile(deviceName, profileName, txtGPName.Text, cmbGPEncoder.Text, txtGTPos.Text, txtGTDur.Text, cmbV1CCodec.Text, cmbV1CProfile.Text, cmbV1CLevel.Text, cmbV1BMode.Text, cmbV1BBitrate.Text, txtV1BCRF.Text, txtV1BCQP.Text, cmbV1RWidth.Text, cmbV1RHeight.Text, cmbV1RAspect.Text, cmbV1RFramerate.Text, cmbV1AMaxRes.Text, chkV1AMod16.Checked, chkV1ATotal.Checked, nudV2CTop.Text, nudV2CBottom.Text, nudV2CLeft.Text, nudV2CRight.Text, nudV2PTop.Text, nudV2PBottom.Text, nudV2PLeft.Text, nudV2PRight.Text, txtV2CCLI.Text, txtV2CCLI1.Text, txtV2CCLI2.Text, chkV2AEnabled.Checked, chkV2AAutoFPS.Checked, txtV2AManualFPS.Text, chkV2AConvertFPS.Checked, txtV2AAudioDelay.Text, chkV2ASubtitles.Checked, txtV3RBufSize.Text, txtV3RMinBitrate.Text, txtV3RMaxBitrate.Text, txtV3KKeyInt.Text, chkV3MDeinterlace.Checked, txtV3MThreads.Text, chkV3MCABAC.Checked, chkV3MVGAUUID.Checked, cmbA1PCodec.Text, cmbA1PMode.Text, cmbA1PBitrate.Text, cmbA1PChannels.Text, cmbA1PSample.Text, txtA1PVolume.Text, txtA1CCLI.Text);
 if (profileName != txtGPName.Text) {
 controller.RenameSelectedPreset(txtGPName.Text);
 }
 }
 Close();
 }

 private void cmdCancel_Click(object sender, EventArgs e) {
 Close();
 }

 private void LoadProfile() {
 if (controller == null) {
 return;
 }

 controller.LoadEncoderFlows();
 controller.ShowVideoCodecs(deviceName);
 controller.ShowAudioCodecs(deviceName);

 txtGPName.Text = profileName;
 cmbGPEncoder.Text = controller.GetProfileEncoderFlow(deviceName, profileName);
 txtGTPos.Text = controller.GetProfilePosition(deviceName, profileName);
 txtGTDur.Text = controller.GetProfileDuration(deviceName, profileName);

 cmbV1CCodec.Text = controller.GetProfileVideoCodec(deviceName, profileName);
 cmbV1CProfile.Text = controller.GetProfileVideoProfile(deviceName, profileName);
 cmbV1CLevel.Text = controller.GetProfileVideoLevel(deviceName, profileName);

 cmbV1BMode.Text = controller.GetProfileVideoEncodeMode(deviceName, profileName);
 cmbV1BBitrate.Text = controller.GetProfileVideoBitrate(deviceName, profileName);
 txtV1BCRF.Text = controller.GetProfileVideoCrf(deviceName, profileName);
 txtV1BCQP.Text = controller.GetProfileVideoCqp(deviceName, profileName);

 cmbV1RWidth.Text = controller.GetProfileVideoWidth(deviceName, profileName);
 cmbV1RHeight.Text = controller.GetProfileVideoHeight(deviceName, profileName);
 cmbV1RAspect.Text = controller.GetProfileVideoAspectRatio(deviceName, profileName);
 cmbV1RFramerate.Text = controller.GetProfileVideoFramerate(deviceName, profileName);

 cmbV1AMaxRes.Text = controller.GetProfileVideoAutoResizeMaxRes(deviceName, profileName);
 chkV1AMod16.Checked = controller.IsProfileVideoAutoResizeMod16(deviceName, profileName);
 chkV1ATotal.Checked = controller.IsProfileVideoAutoResizeTotalPixels(deviceName, profileName);

 nudV2CTop.Text = controller.GetProfileVideoCropTop(deviceName, profileName);
 nudV2CBottom.Text = controller.GetProfileVideoCropBottom(deviceName, profileName);
 nudV2CLeft.Text = controller.GetProfileVideoCropLeft(deviceName, profileName);
 nudV2CRight.Text = controller.GetProfileVideoCropRight(deviceName, profileName);

 nudV2PTop.Text = controller.GetProfileVideoPadTop(deviceName, profileName);
 nudV2PBottom.Text = controller.GetProfileVideoPadBottom(deviceName, profileName);
 nudV2PLeft.Text = controller.GetProfileVideoPadLeft(deviceName, profileName);
 nudV2PRight.Text = controller.GetProfileVideoPadRight(deviceName, profileName);

 txtV2CCLI.Text = controller.GetProfileVideoCli(deviceName, profileName);
 txtV2CCLI1.Text = controller.GetProfileVideoCli1(deviceName, profileName);
 txtV2CCLI2.Text = controller.GetProfileVideoCli2(deviceName, profileName);

 chkV2AEnabled.Checked = controller.IsProfileVideoAviSynthEnabled(deviceName, profileName);
 chkV2AAutoFPS.Checked = controller.IsProfileVideoAviSynthAutoFps(deviceName, profileName);
 txtV2AManualFPS.Text = controller.GetProfileVideoAviSynthManualFps(deviceName, profileName);
 chkV2AConvertFPS.Checked = controller.IsProfileVideoAviSynthConvertFps(deviceName, profileName);
 txtV2AAudioDelay.Text = controller.GetProfileVideoAviSynthAudioDelay(deviceName, profileName);
 chkV2ASubtitles.Checked = controller.IsProfileVideoAviSynthSubtitles(deviceName, profileName);

 txtV3RBufSize.Text = controller.GetProfileVideoBufferSize(deviceName, profileName);
 txtV3RMinBitrate.Text = controller.GetProfileVideoMinimumBitrate(deviceName, profileName);
 txtV3RMaxBitrate.Text = controller.GetProfileVideoMaximumBitrate(deviceName, profileName);
 txtV3KKeyInt.Text = controller.GetProfileVideoKeyframeInterval(deviceName, profileName);
 chkV3MDeinterlace.Checked = controller.IsProfileVideoDeinterlace(deviceName, profileName);
 txtV3MThreads.Text = controller.GetProfileVideoThreads(deviceName, profileName);
 chkV3MCABAC.Checked = controller.IsProfileVideoCabac(deviceName, profileName);
 chkV3MVGAUUID.Checked = controller.IsProfileVideoVgaUuid(deviceName, profileName);

 cmbA1PCodec.Text = controller.GetProfileAudioCodec(deviceName, profileName);
 cmbA1PMode.Text = controller.GetProfileAudioEncodeMode(deviceName, profileName);
 cmbA1PBitrate.Text = controller.GetProfileAudioBitrate(deviceName, profileName);
 cmbA1PChannels.Text = controller.GetProfileAudioChannels(deviceName, profileName);
 cmbA1PSample.Text = controller.GetProfileAudioSampleRate(deviceName, profileName);
 txtA1PVolume.Text = controller.GetProfileAudioVolume(deviceName, profileName);
 txtA1CCLI.Text = controller.GetProfileAudioCli(deviceName, profileName);
 }

 public void AddEncoderItem(string item) {
 cmbGPEncoder.Items.Add(item);
 }

 public void AddVideoCodecItem(string item) {
 cmbV1CCodec.Items.Add(item);
 }

 public void AddVideoProfileItem(string item) {
 cmbV1CProfile.Items.Add(item);
 }

 public void AddVideoLevelItem(string item) {
 cmbV1CLevel.Items.Add(item);
 }

 public void AddBitrateModeItem(string item) {
 cmbV1BMode.Items.Add(item);
 }

 public void AddBitrateItem(string item) {
 cmbV1BBitrate.Items.Add(item);
 }

 public void AddResolutionWidthItem(string item) {
 cmbV1RWidth.Items.Add(item);
 }

 public void AddResolutionHeightItem(string item) {
 cmbV1RHeight.Items.Add(item);
 }

 public void AddAspectRatioItem(string item) {
 cmbV1RAspect.Items.Add(item);
 }

 public void AddFramerateItem(string item) {
 cmbV1RFramerate.Items.Add(item);
 }

 public void AddMaxResolutionItem(string item) {
 cmbV1AMaxRes.Items.Add(item);
 }

 public void AddAudioCodecItem(string item) {
 cmbA1PCodec.Items.Add(item);
 }

 public void AddAudioModeItem(string item) {
 cmbA1PMode.Items.Add(item);
 }

 public void AddAudioBitrateItem(string item) {
 cmbA1PBitrate.Items.Add(item);
 }

 public void AddAudioChannelsItem(string item) {
 cmbA1PChannels.Items.Add(item);
 }

 public void AddAudioSampleRateItem(string item) {
 cmbA1PSample.Items.Add(item);
 }

 private bool ValidateProfile() {
 if (Text == "Add Profile" || profileName != txtGPName.Text) {
 if (controller.ProfileExists(deviceName, txtGPName.Text)) {
 MessageBox.Show("A Profile with that name already exists. Please choose another name.", "Cannot Add/Edit Profile", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
 return false;
 }
 }

 if ((cmbV1RWidth.Text == "Auto" && cmbV1RHeight.Text != "Auto") || (cmbV1RWidth.Text != "Auto" && cmbV1RHeight.Text == "Auto")) {
 MessageBox.Show("To use AutoResize, the Resolution Width and Height must both be set to Auto." + "\nTo turn off AutoResize, the Resolution Width and Height must both be set to something other than Auto.", "Cannot Add/Edit Profile", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
 return false;
 }

 if ((cmbV1RWidth.Text == "Original" && cmbV1RHeight.Text != "Original") || (cmbV1RWidth.Text != "Original" && cmbV1RHeight.Text == "Original")) {
 MessageBox.Show("To use the input video resolution, the Resolution Width and Height must both be set to Original." + "\nTo use a custom resolution, the Resolution Width and Height must both be set to something other than Original.", "Cannot Add/Edit Profile", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
 return false;
 }

 return true;
 }
 }
}
