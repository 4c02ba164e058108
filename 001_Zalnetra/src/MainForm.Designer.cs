namespace Zalnetra
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabHome = new System.Windows.Forms.TabPage();
            this.webHome = new Skybound.Gecko.GeckoWebBrowser();
            this.pnlHSteps = new System.Windows.Forms.Panel();
            this.pnlHS4 = new System.Windows.Forms.Panel();
            this.cmdHS4Format = new System.Windows.Forms.Button();
            this.tlpHS4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHS4Format = new System.Windows.Forms.Label();
            this.radHS4Flv = new System.Windows.Forms.RadioButton();
            this.radHS4Mp4 = new System.Windows.Forms.RadioButton();
            this.chkHS4Itunes = new System.Windows.Forms.CheckBox();
            this.lblHS4 = new System.Windows.Forms.Label();
            this.pnlHS3 = new System.Windows.Forms.Panel();
            this.tlbHS3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHS3Title = new System.Windows.Forms.Label();
            this.txtHS3Title = new System.Windows.Forms.TextBox();
            this.lblHS3 = new System.Windows.Forms.Label();
            this.pnlHS2 = new System.Windows.Forms.Panel();
            this.cmdHS2Folder = new System.Windows.Forms.Button();
            this.tlbHS2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHS2Folder = new System.Windows.Forms.Label();
            this.txtHS2Folder = new System.Windows.Forms.TextBox();
            this.lblHS2 = new System.Windows.Forms.Label();
            this.pnlHS1 = new System.Windows.Forms.Panel();
            this.cmdHS1Url = new System.Windows.Forms.Button();
            this.tlpHS1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHS1Url = new System.Windows.Forms.Label();
            this.txtHS1Url = new System.Windows.Forms.TextBox();
            this.lblHS1 = new System.Windows.Forms.Label();
            this.tsHMenu = new System.Windows.Forms.ToolStrip();
            this.tsbHBack = new System.Windows.Forms.ToolStripButton();
            this.tsbHForward = new System.Windows.Forms.ToolStripButton();
            this.tsbHReload = new System.Windows.Forms.ToolStripButton();
            this.tsbHHome = new System.Windows.Forms.ToolStripButton();
            this.grpHAbout = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHAbout1 = new System.Windows.Forms.Label();
            this.lblHAbout3 = new System.Windows.Forms.Label();
            this.lblHAbout4 = new System.Windows.Forms.Label();
            this.lblHAbout2 = new System.Windows.Forms.Label();
            this.grpHDonate = new System.Windows.Forms.GroupBox();
            this.llHDonate = new System.Windows.Forms.LinkLabel();
            this.lblHDonate = new System.Windows.Forms.Label();
            this.grpHVersion = new System.Windows.Forms.GroupBox();
            this.txtHVersion = new System.Windows.Forms.Label();
            this.tabDownloads = new System.Windows.Forms.TabPage();
            this.cmdDRemove = new System.Windows.Forms.Button();
            this.cmdDOpen = new System.Windows.Forms.Button();
            this.cmdDCancel = new System.Windows.Forms.Button();
            this.cmdDOpenFolder = new System.Windows.Forms.Button();
            this.cmdDRemoveAll = new System.Windows.Forms.Button();
            this.lvDownloads = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colDownloaded = new System.Windows.Forms.ColumnHeader();
            this.colProgress = new System.Windows.Forms.ColumnHeader();
            this.colDone = new System.Windows.Forms.ColumnHeader();
            this.colSpeed = new System.Windows.Forms.ColumnHeader();
            this.colEta = new System.Windows.Forms.ColumnHeader();
            this.tabConsole = new System.Windows.Forms.TabPage();
            this.webHidden = new Skybound.Gecko.GeckoWebBrowser();
            this.chkCEnable = new System.Windows.Forms.CheckBox();
            this.rtbCLog = new System.Windows.Forms.RichTextBox();
            this.cmdCCopy = new System.Windows.Forms.Button();
            this.cmdCClear = new System.Windows.Forms.Button();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openConverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.tsbHome = new System.Windows.Forms.ToolStripButton();
            this.tsbDownloads = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsddbTray = new System.Windows.Forms.ToolStripDropDownButton();
            this.offToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain.SuspendLayout();
            this.tabHome.SuspendLayout();
            this.pnlHSteps.SuspendLayout();
            this.pnlHS4.SuspendLayout();
            this.tlpHS4.SuspendLayout();
            this.pnlHS3.SuspendLayout();
            this.tlbHS3.SuspendLayout();
            this.pnlHS2.SuspendLayout();
            this.tlbHS2.SuspendLayout();
            this.pnlHS1.SuspendLayout();
            this.tlpHS1.SuspendLayout();
            this.tsHMenu.SuspendLayout();
            this.grpHAbout.SuspendLayout();
            this.grpHDonate.SuspendLayout();
            this.grpHVersion.SuspendLayout();
            this.tabDownloads.SuspendLayout();
            this.tabConsole.SuspendLayout();
            this.trayMenu.SuspendLayout();
            this.tsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabHome);
            this.tabMain.Controls.Add(this.tabDownloads);
            this.tabMain.Controls.Add(this.tabConsole);
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1020, 703);
            this.tabMain.TabIndex = 0;
            // 
            // tabHome
            // 
            this.tabHome.BackColor = System.Drawing.Color.White;
            this.tabHome.Controls.Add(this.webHome);
            this.tabHome.Controls.Add(this.pnlHSteps);
            this.tabHome.Controls.Add(this.grpHAbout);
            this.tabHome.Controls.Add(this.grpHDonate);
            this.tabHome.Controls.Add(this.grpHVersion);
            this.tabHome.Location = new System.Drawing.Point(4, 22);
            this.tabHome.Name = "tabHome";
            this.tabHome.Size = new System.Drawing.Size(1012, 677);
            this.tabHome.TabIndex = 4;
            this.tabHome.Text = "Home";
            // 
            // webHome
            // 
            this.webHome.Location = new System.Drawing.Point(120, 250);
            this.webHome.Name = "webHome";
            this.webHome.Size = new System.Drawing.Size(776, 66);
            this.webHome.TabIndex = 19;
            // 
            // pnlHSteps
            // 
            this.pnlHSteps.Controls.Add(this.pnlHS4);
            this.pnlHSteps.Controls.Add(this.pnlHS3);
            this.pnlHSteps.Controls.Add(this.pnlHS2);
            this.pnlHSteps.Controls.Add(this.pnlHS1);
            this.pnlHSteps.Controls.Add(this.tsHMenu);
            this.pnlHSteps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHSteps.Location = new System.Drawing.Point(0, 477);
            this.pnlHSteps.Name = "pnlHSteps";
            this.pnlHSteps.Size = new System.Drawing.Size(1012, 200);
            this.pnlHSteps.TabIndex = 17;
            // 
            // pnlHS4
            // 
            this.pnlHS4.Controls.Add(this.cmdHS4Format);
            this.pnlHS4.Controls.Add(this.tlpHS4);
            this.pnlHS4.Controls.Add(this.lblHS4);
            this.pnlHS4.Location = new System.Drawing.Point(0, 143);
            this.pnlHS4.Name = "pnlHS4";
            this.pnlHS4.Size = new System.Drawing.Size(1012, 39);
            this.pnlHS4.TabIndex = 11;
            this.pnlHS4.Visible = false;
            // 
            // cmdHS4Format
            // 
            this.cmdHS4Format.Location = new System.Drawing.Point(876, 6);
            this.cmdHS4Format.Name = "cmdHS4Format";
            this.cmdHS4Format.Size = new System.Drawing.Size(110, 27);
            this.cmdHS4Format.TabIndex = 3;
            this.cmdHS4Format.Text = "Download";
            this.cmdHS4Format.UseVisualStyleBackColor = true;
            this.cmdHS4Format.Click += new System.EventHandler(this.cmdHS4Format_Click);
            // 
            // tlpHS4
            // 
            this.tlpHS4.ColumnCount = 4;
            this.tlpHS4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHS4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpHS4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpHS4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHS4.Controls.Add(this.lblHS4Format, 0, 0);
            this.tlpHS4.Controls.Add(this.radHS4Flv, 1, 0);
            this.tlpHS4.Controls.Add(this.radHS4Mp4, 2, 0);
            this.tlpHS4.Controls.Add(this.chkHS4Itunes, 3, 0);
            this.tlpHS4.Location = new System.Drawing.Point(90, 6);
            this.tlpHS4.Name = "tlpHS4";
            this.tlpHS4.RowCount = 1;
            this.tlpHS4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHS4.Size = new System.Drawing.Size(766, 27);
            this.tlpHS4.TabIndex = 1;
            // 
            // lblHS4Format
            // 
            this.lblHS4Format.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHS4Format.AutoSize = true;
            this.lblHS4Format.Location = new System.Drawing.Point(3, 7);
            this.lblHS4Format.Name = "lblHS4Format";
            this.lblHS4Format.Size = new System.Drawing.Size(42, 13);
            this.lblHS4Format.TabIndex = 0;
            this.lblHS4Format.Text = "Format:";
            // 
            // radHS4Flv
            // 
            this.radHS4Flv.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radHS4Flv.AutoSize = true;
            this.radHS4Flv.Checked = true;
            this.radHS4Flv.Location = new System.Drawing.Point(103, 5);
            this.radHS4Flv.Name = "radHS4Flv";
            this.radHS4Flv.Size = new System.Drawing.Size(102, 17);
            this.radHS4Flv.TabIndex = 1;
            this.radHS4Flv.TabStop = true;
            this.radHS4Flv.Text = "FLV (low quality)";
            this.radHS4Flv.UseVisualStyleBackColor = true;
            // 
            // radHS4Mp4
            // 
            this.radHS4Mp4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radHS4Mp4.AutoSize = true;
            this.radHS4Mp4.Location = new System.Drawing.Point(253, 5);
            this.radHS4Mp4.Name = "radHS4Mp4";
            this.radHS4Mp4.Size = new System.Drawing.Size(165, 17);
            this.radHS4Mp4.TabIndex = 2;
            this.radHS4Mp4.TabStop = true;
            this.radHS4Mp4.Text = "MP4 (high quality, iPod ready)";
            this.radHS4Mp4.UseVisualStyleBackColor = true;
            // 
            // chkHS4Itunes
            // 
            this.chkHS4Itunes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHS4Itunes.AutoSize = true;
            this.chkHS4Itunes.Location = new System.Drawing.Point(453, 5);
            this.chkHS4Itunes.Name = "chkHS4Itunes";
            this.chkHS4Itunes.Size = new System.Drawing.Size(117, 17);
            this.chkHS4Itunes.TabIndex = 3;
            this.chkHS4Itunes.Text = "Add MP4 to iTunes";
            this.chkHS4Itunes.UseVisualStyleBackColor = true;
            // 
            // lblHS4
            // 
            this.lblHS4.AutoSize = true;
            this.lblHS4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHS4.Location = new System.Drawing.Point(6, 13);
            this.lblHS4.Name = "lblHS4";
            this.lblHS4.Size = new System.Drawing.Size(78, 16);
            this.lblHS4.TabIndex = 0;
            this.lblHS4.Text = "Final Step";
            // 
            // pnlHS3
            // 
            this.pnlHS3.Controls.Add(this.tlbHS3);
            this.pnlHS3.Controls.Add(this.lblHS3);
            this.pnlHS3.Location = new System.Drawing.Point(0, 104);
            this.pnlHS3.Name = "pnlHS3";
            this.pnlHS3.Size = new System.Drawing.Size(1012, 39);
            this.pnlHS3.TabIndex = 10;
            this.pnlHS3.Visible = false;
            // 
            // tlbHS3
            // 
            this.tlbHS3.ColumnCount = 2;
            this.tlbHS3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlbHS3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlbHS3.Controls.Add(this.lblHS3Title, 0, 0);
            this.tlbHS3.Controls.Add(this.txtHS3Title, 1, 0);
            this.tlbHS3.Location = new System.Drawing.Point(90, 6);
            this.tlbHS3.Name = "tlbHS3";
            this.tlbHS3.RowCount = 1;
            this.tlbHS3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlbHS3.Size = new System.Drawing.Size(766, 27);
            this.tlbHS3.TabIndex = 1;
            // 
            // lblHS3Title
            // 
            this.lblHS3Title.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHS3Title.AutoSize = true;
            this.lblHS3Title.Location = new System.Drawing.Point(3, 7);
            this.lblHS3Title.Name = "lblHS3Title";
            this.lblHS3Title.Size = new System.Drawing.Size(30, 13);
            this.lblHS3Title.TabIndex = 0;
            this.lblHS3Title.Text = "Title:";
            // 
            // txtHS3Title
            // 
            this.txtHS3Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHS3Title.Location = new System.Drawing.Point(103, 3);
            this.txtHS3Title.Name = "txtHS3Title";
            this.txtHS3Title.Size = new System.Drawing.Size(660, 20);
            this.txtHS3Title.TabIndex = 1;
            // 
            // lblHS3
            // 
            this.lblHS3.AutoSize = true;
            this.lblHS3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHS3.Location = new System.Drawing.Point(6, 13);
            this.lblHS3.Name = "lblHS3";
            this.lblHS3.Size = new System.Drawing.Size(52, 16);
            this.lblHS3.TabIndex = 0;
            this.lblHS3.Text = "Step 3";
            // 
            // pnlHS2
            // 
            this.pnlHS2.Controls.Add(this.cmdHS2Folder);
            this.pnlHS2.Controls.Add(this.tlbHS2);
            this.pnlHS2.Controls.Add(this.lblHS2);
            this.pnlHS2.Location = new System.Drawing.Point(0, 65);
            this.pnlHS2.Name = "pnlHS2";
            this.pnlHS2.Size = new System.Drawing.Size(1012, 39);
            this.pnlHS2.TabIndex = 9;
            this.pnlHS2.Visible = false;
            // 
            // cmdHS2Folder
            // 
            this.cmdHS2Folder.Location = new System.Drawing.Point(876, 6);
            this.cmdHS2Folder.Name = "cmdHS2Folder";
            this.cmdHS2Folder.Size = new System.Drawing.Size(110, 27);
            this.cmdHS2Folder.TabIndex = 2;
            this.cmdHS2Folder.Text = "Browse";
            this.cmdHS2Folder.UseVisualStyleBackColor = true;
            this.cmdHS2Folder.Click += new System.EventHandler(this.cmdHS2Folder_Click);
            // 
            // tlbHS2
            // 
            this.tlbHS2.ColumnCount = 2;
            this.tlbHS2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlbHS2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlbHS2.Controls.Add(this.lblHS2Folder, 0, 0);
            this.tlbHS2.Controls.Add(this.txtHS2Folder, 1, 0);
            this.tlbHS2.Location = new System.Drawing.Point(90, 6);
            this.tlbHS2.Name = "tlbHS2";
            this.tlbHS2.RowCount = 1;
            this.tlbHS2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlbHS2.Size = new System.Drawing.Size(766, 27);
            this.tlbHS2.TabIndex = 1;
            // 
            // lblHS2Folder
            // 
            this.lblHS2Folder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHS2Folder.AutoSize = true;
            this.lblHS2Folder.Location = new System.Drawing.Point(3, 7);
            this.lblHS2Folder.Name = "lblHS2Folder";
            this.lblHS2Folder.Size = new System.Drawing.Size(90, 13);
            this.lblHS2Folder.TabIndex = 0;
            this.lblHS2Folder.Text = "Download Folder:";
            // 
            // txtHS2Folder
            // 
            this.txtHS2Folder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHS2Folder.Location = new System.Drawing.Point(103, 3);
            this.txtHS2Folder.Name = "txtHS2Folder";
            this.txtHS2Folder.ReadOnly = true;
            this.txtHS2Folder.Size = new System.Drawing.Size(660, 20);
            this.txtHS2Folder.TabIndex = 1;
            // 
            // lblHS2
            // 
            this.lblHS2.AutoSize = true;
            this.lblHS2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHS2.Location = new System.Drawing.Point(6, 13);
            this.lblHS2.Name = "lblHS2";
            this.lblHS2.Size = new System.Drawing.Size(52, 16);
            this.lblHS2.TabIndex = 0;
            this.lblHS2.Text = "Step 2";
            // 
            // pnlHS1
            // 
            this.pnlHS1.Controls.Add(this.cmdHS1Url);
            this.pnlHS1.Controls.Add(this.tlpHS1);
            this.pnlHS1.Controls.Add(this.lblHS1);
            this.pnlHS1.Location = new System.Drawing.Point(0, 26);
            this.pnlHS1.Name = "pnlHS1";
            this.pnlHS1.Size = new System.Drawing.Size(1012, 39);
            this.pnlHS1.TabIndex = 8;
            // 
            // cmdHS1Url
            // 
            this.cmdHS1Url.Location = new System.Drawing.Point(876, 6);
            this.cmdHS1Url.Name = "cmdHS1Url";
            this.cmdHS1Url.Size = new System.Drawing.Size(110, 27);
            this.cmdHS1Url.TabIndex = 2;
            this.cmdHS1Url.Text = "Select Stream";
            this.cmdHS1Url.UseVisualStyleBackColor = true;
            this.cmdHS1Url.Click += new System.EventHandler(this.cmdHS1Url_Click);
            // 
            // tlpHS1
            // 
            this.tlpHS1.ColumnCount = 2;
            this.tlpHS1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHS1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHS1.Controls.Add(this.lblHS1Url, 0, 0);
            this.tlpHS1.Controls.Add(this.txtHS1Url, 1, 0);
            this.tlpHS1.Location = new System.Drawing.Point(90, 6);
            this.tlpHS1.Name = "tlpHS1";
            this.tlpHS1.RowCount = 1;
            this.tlpHS1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHS1.Size = new System.Drawing.Size(766, 27);
            this.tlpHS1.TabIndex = 1;
            // 
            // lblHS1Url
            // 
            this.lblHS1Url.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHS1Url.AutoSize = true;
            this.lblHS1Url.Location = new System.Drawing.Point(3, 7);
            this.lblHS1Url.Name = "lblHS1Url";
            this.lblHS1Url.Size = new System.Drawing.Size(68, 13);
            this.lblHS1Url.TabIndex = 0;
            this.lblHS1Url.Text = "Stream URL:";
            // 
            // txtHS1Url
            // 
            this.txtHS1Url.BackColor = System.Drawing.SystemColors.Window;
            this.txtHS1Url.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHS1Url.Location = new System.Drawing.Point(103, 3);
            this.txtHS1Url.Name = "txtHS1Url";
            this.txtHS1Url.Size = new System.Drawing.Size(660, 20);
            this.txtHS1Url.TabIndex = 1;
            // 
            // lblHS1
            // 
            this.lblHS1.AutoSize = true;
            this.lblHS1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHS1.Location = new System.Drawing.Point(6, 13);
            this.lblHS1.Name = "lblHS1";
            this.lblHS1.Size = new System.Drawing.Size(52, 16);
            this.lblHS1.TabIndex = 0;
            this.lblHS1.Text = "Step 1";
            // 
            // tsHMenu
            // 
            this.tsHMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHBack,
            this.tsbHForward,
            this.tsbHReload,
            this.tsbHHome});
            this.tsHMenu.Location = new System.Drawing.Point(0, 0);
            this.tsHMenu.Name = "tsHMenu";
            this.tsHMenu.Size = new System.Drawing.Size(1012, 25);
            this.tsHMenu.TabIndex = 7;
            this.tsHMenu.Text = "Browser Controls";
            // 
            // tsbHBack
            // 
            this.tsbHBack.Image = ((System.Drawing.Image)(resources.GetObject("tsbHBack.Image")));
            this.tsbHBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHBack.Name = "tsbHBack";
            this.tsbHBack.Size = new System.Drawing.Size(49, 22);
            this.tsbHBack.Text = "Back";
            this.tsbHBack.Click += new System.EventHandler(this.tsbHBack_Click);
            // 
            // tsbHForward
            // 
            this.tsbHForward.Image = ((System.Drawing.Image)(resources.GetObject("tsbHForward.Image")));
            this.tsbHForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHForward.Name = "tsbHForward";
            this.tsbHForward.Size = new System.Drawing.Size(67, 22);
            this.tsbHForward.Text = "Forward";
            this.tsbHForward.Click += new System.EventHandler(this.tsbHForward_Click);
            // 
            // tsbHReload
            // 
            this.tsbHReload.Image = ((System.Drawing.Image)(resources.GetObject("tsbHReload.Image")));
            this.tsbHReload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHReload.Name = "tsbHReload";
            this.tsbHReload.Size = new System.Drawing.Size(60, 22);
            this.tsbHReload.Text = "Reload";
            this.tsbHReload.Click += new System.EventHandler(this.tsbHReload_Click);
            // 
            // tsbHHome
            // 
            this.tsbHHome.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHHome.Image = ((System.Drawing.Image)(resources.GetObject("tsbHHome.Image")));
            this.tsbHHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHHome.Name = "tsbHHome";
            this.tsbHHome.Size = new System.Drawing.Size(54, 22);
            this.tsbHHome.Text = "Home";
            this.tsbHHome.Click += new System.EventHandler(this.tsbHHome_Click);
            // 
            // grpHAbout
            // 
            this.grpHAbout.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpHAbout.Controls.Add(this.label3);
            this.grpHAbout.Controls.Add(this.label2);
            this.grpHAbout.Controls.Add(this.label1);
            this.grpHAbout.Controls.Add(this.lblHAbout1);
            this.grpHAbout.Controls.Add(this.lblHAbout3);
            this.grpHAbout.Controls.Add(this.lblHAbout4);
            this.grpHAbout.Controls.Add(this.lblHAbout2);
            this.grpHAbout.Location = new System.Drawing.Point(120, 29);
            this.grpHAbout.Name = "grpHAbout";
            this.grpHAbout.Size = new System.Drawing.Size(380, 150);
            this.grpHAbout.TabIndex = 15;
            this.grpHAbout.TabStop = false;
            this.grpHAbout.Text = "About";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(223, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "The Developers of XULRunner and GeckoFX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Everyone who has sent in Donations";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "XULRunner and GeckoFX are licensed under MPL";
            // 
            // lblHAbout1
            // 
            this.lblHAbout1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHAbout1.Location = new System.Drawing.Point(6, 16);
            this.lblHAbout1.Name = "lblHAbout1";
            this.lblHAbout1.Size = new System.Drawing.Size(368, 14);
            this.lblHAbout1.TabIndex = 1;
            this.lblHAbout1.Text = "You must be connected to the Internet to use this application.";
            // 
            // lblHAbout3
            // 
            this.lblHAbout3.AutoSize = true;
            this.lblHAbout3.Location = new System.Drawing.Point(5, 51);
            this.lblHAbout3.Name = "lblHAbout3";
            this.lblHAbout3.Size = new System.Drawing.Size(58, 13);
            this.lblHAbout3.TabIndex = 3;
            this.lblHAbout3.Text = "Thanks to:";
            // 
            // lblHAbout4
            // 
            this.lblHAbout4.AutoSize = true;
            this.lblHAbout4.Location = new System.Drawing.Point(6, 126);
            this.lblHAbout4.Name = "lblHAbout4";
            this.lblHAbout4.Size = new System.Drawing.Size(324, 13);
            this.lblHAbout4.TabIndex = 2;
            this.lblHAbout4.Text = "All trademarks and copyrights are owned by their respective owners";
            // 
            // lblHAbout2
            // 
            this.lblHAbout2.AutoSize = true;
            this.lblHAbout2.Location = new System.Drawing.Point(6, 34);
            this.lblHAbout2.Name = "lblHAbout2";
            this.lblHAbout2.Size = new System.Drawing.Size(200, 13);
            this.lblHAbout2.TabIndex = 0;
            this.lblHAbout2.Text = "© 2009 Torneto  All Rights Reserved. ";
            // 
            // grpHDonate
            // 
            this.grpHDonate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpHDonate.Controls.Add(this.llHDonate);
            this.grpHDonate.Controls.Add(this.lblHDonate);
            this.grpHDonate.Location = new System.Drawing.Point(516, 92);
            this.grpHDonate.Name = "grpHDonate";
            this.grpHDonate.Size = new System.Drawing.Size(380, 87);
            this.grpHDonate.TabIndex = 5;
            this.grpHDonate.TabStop = false;
            this.grpHDonate.Text = "Donate";
            // 
            // llHDonate
            // 
            this.llHDonate.AutoSize = true;
            this.llHDonate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llHDonate.Location = new System.Drawing.Point(96, 45);
            this.llHDonate.Name = "llHDonate";
            this.llHDonate.Size = new System.Drawing.Size(182, 24);
            this.llHDonate.TabIndex = 1;
            this.llHDonate.TabStop = true;
            this.llHDonate.Text = "Click Here to Donate";
            this.llHDonate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llHDonate_LinkClicked);
            // 
            // lblHDonate
            // 
            this.lblHDonate.Location = new System.Drawing.Point(13, 16);
            this.lblHDonate.Name = "lblHDonate";
            this.lblHDonate.Size = new System.Drawing.Size(347, 29);
            this.lblHDonate.TabIndex = 0;
            this.lblHDonate.Text = "If you enjoy using this software and would like to help support its development, please consider making a donation.";
            // 
            // grpHVersion
            // 
            this.grpHVersion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpHVersion.Controls.Add(this.txtHVersion);
            this.grpHVersion.Location = new System.Drawing.Point(516, 29);
            this.grpHVersion.Name = "grpHVersion";
            this.grpHVersion.Size = new System.Drawing.Size(380, 60);
            this.grpHVersion.TabIndex = 6;
            this.grpHVersion.TabStop = false;
            this.grpHVersion.Text = "Version";
            // 
            // txtHVersion
            // 
            this.txtHVersion.AutoSize = true;
            this.txtHVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHVersion.Location = new System.Drawing.Point(151, 16);
            this.txtHVersion.Name = "txtHVersion";
            this.txtHVersion.Size = new System.Drawing.Size(67, 31);
            this.txtHVersion.TabIndex = 2;
            this.txtHVersion.Text = "3.00";
            // 
            // tabDownloads
            // 
            this.tabDownloads.BackColor = System.Drawing.Color.White;
            this.tabDownloads.Controls.Add(this.cmdDRemove);
            this.tabDownloads.Controls.Add(this.cmdDOpen);
            this.tabDownloads.Controls.Add(this.cmdDCancel);
            this.tabDownloads.Controls.Add(this.cmdDOpenFolder);
            this.tabDownloads.Controls.Add(this.cmdDRemoveAll);
            this.tabDownloads.Controls.Add(this.lvDownloads);
            this.tabDownloads.Location = new System.Drawing.Point(4, 22);
            this.tabDownloads.Name = "tabDownloads";
            this.tabDownloads.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tabDownloads.Size = new System.Drawing.Size(1012, 677);
            this.tabDownloads.TabIndex = 1;
            this.tabDownloads.Text = "Downloads";
            // 
            // cmdDRemove
            // 
            this.cmdDRemove.Location = new System.Drawing.Point(124, 5);
            this.cmdDRemove.Name = "cmdDRemove";
            this.cmdDRemove.Size = new System.Drawing.Size(110, 35);
            this.cmdDRemove.TabIndex = 3;
            this.cmdDRemove.Text = "Remove";
            this.cmdDRemove.UseVisualStyleBackColor = true;
            this.cmdDRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdDOpen
            // 
            this.cmdDOpen.Location = new System.Drawing.Point(8, 5);
            this.cmdDOpen.Name = "cmdDOpen";
            this.cmdDOpen.Size = new System.Drawing.Size(110, 35);
            this.cmdDOpen.TabIndex = 2;
            this.cmdDOpen.Text = "Open";
            this.cmdDOpen.UseVisualStyleBackColor = true;
            this.cmdDOpen.Click += new System.EventHandler(this.cmdPlay_Click);
            // 
            // cmdDCancel
            // 
            this.cmdDCancel.Location = new System.Drawing.Point(240, 5);
            this.cmdDCancel.Name = "cmdDCancel";
            this.cmdDCancel.Size = new System.Drawing.Size(110, 35);
            this.cmdDCancel.TabIndex = 4;
            this.cmdDCancel.Text = "Cancel";
            this.cmdDCancel.UseVisualStyleBackColor = true;
            this.cmdDCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdDOpenFolder
            // 
            this.cmdDOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDOpenFolder.Location = new System.Drawing.Point(774, 5);
            this.cmdDOpenFolder.Name = "cmdDOpenFolder";
            this.cmdDOpenFolder.Size = new System.Drawing.Size(110, 35);
            this.cmdDOpenFolder.TabIndex = 5;
            this.cmdDOpenFolder.Text = "Open Folder";
            this.cmdDOpenFolder.UseVisualStyleBackColor = true;
            this.cmdDOpenFolder.Click += new System.EventHandler(this.cmdOpenF_Click);
            // 
            // cmdDRemoveAll
            // 
            this.cmdDRemoveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDRemoveAll.Location = new System.Drawing.Point(890, 5);
            this.cmdDRemoveAll.Name = "cmdDRemoveAll";
            this.cmdDRemoveAll.Size = new System.Drawing.Size(110, 35);
            this.cmdDRemoveAll.TabIndex = 6;
            this.cmdDRemoveAll.Text = "Remove All";
            this.cmdDRemoveAll.UseVisualStyleBackColor = true;
            this.cmdDRemoveAll.Click += new System.EventHandler(this.cmdRemoveA_Click);
            // 
            // lvDownloads
            // 
            this.lvDownloads.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDownloads.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colSize,
            this.colDownloaded,
            this.colProgress,
            this.colDone,
            this.colSpeed,
            this.colEta});
            this.lvDownloads.FullRowSelect = true;
            this.lvDownloads.Location = new System.Drawing.Point(8, 46);
            this.lvDownloads.Name = "lvDownloads";
            this.lvDownloads.Size = new System.Drawing.Size(992, 624);
            this.lvDownloads.TabIndex = 7;
            this.lvDownloads.UseCompatibleStateImageBehavior = false;
            this.lvDownloads.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 380;
            // 
            // colSize
            // 
            this.colSize.Text = "Size";
            this.colSize.Width = 100;
            // 
            // colDownloaded
            // 
            this.colDownloaded.Text = "Downloaded";
            this.colDownloaded.Width = 100;
            // 
            // colProgress
            // 
            this.colProgress.Text = "Progress";
            this.colProgress.Width = 140;
            // 
            // colDone
            // 
            this.colDone.Text = "Done";
            // 
            // colSpeed
            // 
            this.colSpeed.Text = "Down Speed";
            this.colSpeed.Width = 100;
            // 
            // colEta
            // 
            this.colEta.Text = "ETA";
            this.colEta.Width = 100;
            // 
            // tabConsole
            // 
            this.tabConsole.BackColor = System.Drawing.Color.White;
            this.tabConsole.Controls.Add(this.webHidden);
            this.tabConsole.Controls.Add(this.chkCEnable);
            this.tabConsole.Controls.Add(this.rtbCLog);
            this.tabConsole.Controls.Add(this.cmdCCopy);
            this.tabConsole.Controls.Add(this.cmdCClear);
            this.tabConsole.Location = new System.Drawing.Point(4, 22);
            this.tabConsole.Name = "tabConsole";
            this.tabConsole.Size = new System.Drawing.Size(1012, 677);
            this.tabConsole.TabIndex = 5;
            this.tabConsole.Text = "Console";
            // 
            // webHidden
            // 
            this.webHidden.Location = new System.Drawing.Point(17, 308);
            this.webHidden.Name = "webHidden";
            this.webHidden.Size = new System.Drawing.Size(983, 362);
            this.webHidden.TabIndex = 21;
            // 
            // chkCEnable
            // 
            this.chkCEnable.AutoSize = true;
            this.chkCEnable.Location = new System.Drawing.Point(17, 17);
            this.chkCEnable.Name = "chkCEnable";
            this.chkCEnable.Size = new System.Drawing.Size(100, 17);
            this.chkCEnable.TabIndex = 6;
            this.chkCEnable.Text = "Enable Console";
            this.chkCEnable.UseVisualStyleBackColor = true;
            // 
            // rtbCLog
            // 
            this.rtbCLog.Location = new System.Drawing.Point(17, 43);
            this.rtbCLog.Name = "rtbCLog";
            this.rtbCLog.Size = new System.Drawing.Size(983, 259);
            this.rtbCLog.TabIndex = 5;
            this.rtbCLog.Text = "";
            // 
            // cmdCCopy
            // 
            this.cmdCCopy.Location = new System.Drawing.Point(870, 12);
            this.cmdCCopy.Name = "cmdCCopy";
            this.cmdCCopy.Size = new System.Drawing.Size(130, 25);
            this.cmdCCopy.TabIndex = 4;
            this.cmdCCopy.Text = "Copy Console";
            this.cmdCCopy.UseVisualStyleBackColor = true;
            this.cmdCCopy.Click += new System.EventHandler(this.cmdCCopy_Click);
            // 
            // cmdCClear
            // 
            this.cmdCClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCClear.Location = new System.Drawing.Point(734, 12);
            this.cmdCClear.Name = "cmdCClear";
            this.cmdCClear.Size = new System.Drawing.Size(130, 25);
            this.cmdCClear.TabIndex = 2;
            this.cmdCClear.Text = "Clear Console";
            this.cmdCClear.UseVisualStyleBackColor = true;
            this.cmdCClear.Click += new System.EventHandler(this.cmdCClear_Click);
            // 
            // trayIcon
            // 
            this.trayIcon.ContextMenuStrip = this.trayMenu;
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
            this.trayIcon.Text = "Zalnetra Converter";
            this.trayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.trayIcon_MouseDoubleClick);
            // 
            // trayMenu
            // 
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openConverterToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.trayMenu.Name = "trayMenu";
            this.trayMenu.Size = new System.Drawing.Size(164, 48);
            // 
            // openConverterToolStripMenuItem
            // 
            this.openConverterToolStripMenuItem.Name = "openConverterToolStripMenuItem";
            this.openConverterToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.openConverterToolStripMenuItem.Text = "Open Converter";
            this.openConverterToolStripMenuItem.Click += new System.EventHandler(this.openConverterToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // tsMenu
            // 
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHome,
            this.tsbDownloads,
            this.tsbHelp,
            this.tsddbTray});
            this.tsMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Size = new System.Drawing.Size(1016, 25);
            this.tsMenu.TabIndex = 1;
            this.tsMenu.Text = "Menu";
            // 
            // tsbHome
            // 
            this.tsbHome.Checked = true;
            this.tsbHome.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbHome.Image = ((System.Drawing.Image)(resources.GetObject("tsbHome.Image")));
            this.tsbHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHome.Name = "tsbHome";
            this.tsbHome.Size = new System.Drawing.Size(54, 22);
            this.tsbHome.Text = "Home";
            this.tsbHome.Click += new System.EventHandler(this.tsbHome_Click);
            // 
            // tsbDownloads
            // 
            this.tsbDownloads.Image = ((System.Drawing.Image)(resources.GetObject("tsbDownloads.Image")));
            this.tsbDownloads.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDownloads.Name = "tsbDownloads";
            this.tsbDownloads.Size = new System.Drawing.Size(79, 22);
            this.tsbDownloads.Text = "Downloads";
            this.tsbDownloads.Click += new System.EventHandler(this.tsbDownloads_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(48, 22);
            this.tsbHelp.Text = "Help";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // tsddbTray
            // 
            this.tsddbTray.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsddbTray.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbTray.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.offToolStripMenuItem,
            this.onToolStripMenuItem});
            this.tsddbTray.Image = ((System.Drawing.Image)(resources.GetObject("tsddbTray.Image")));
            this.tsddbTray.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbTray.Name = "tsddbTray";
            this.tsddbTray.Size = new System.Drawing.Size(102, 22);
            this.tsddbTray.Text = "Hide to Tray: Off";
            // 
            // offToolStripMenuItem
            // 
            this.offToolStripMenuItem.Name = "offToolStripMenuItem";
            this.offToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.offToolStripMenuItem.Text = "Hide to Tray: Off";
            this.offToolStripMenuItem.Click += new System.EventHandler(this.offToolStripMenuItem_Click);
            // 
            // onToolStripMenuItem
            // 
            this.onToolStripMenuItem.Name = "onToolStripMenuItem";
            this.onToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.onToolStripMenuItem.Text = "Hide to Tray: On";
            this.onToolStripMenuItem.Click += new System.EventHandler(this.onToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 704);
            this.Controls.Add(this.tsMenu);
            this.Controls.Add(this.tabMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 570);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Downloader App";
            this.Load += new System.EventHandler(this.Main_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.mainFormClosing);
            this.Resize += new System.EventHandler(this.mainFormResize);
            this.tabMain.ResumeLayout(false);
            this.tabHome.ResumeLayout(false);
            this.pnlHSteps.ResumeLayout(false);
            this.pnlHSteps.PerformLayout();
            this.pnlHS4.ResumeLayout(false);
            this.pnlHS4.PerformLayout();
            this.tlpHS4.ResumeLayout(false);
            this.tlpHS4.PerformLayout();
            this.pnlHS3.ResumeLayout(false);
            this.pnlHS3.PerformLayout();
            this.tlbHS3.ResumeLayout(false);
            this.tlbHS3.PerformLayout();
            this.pnlHS2.ResumeLayout(false);
            this.pnlHS2.PerformLayout();
            this.tlbHS2.ResumeLayout(false);
            this.tlbHS2.PerformLayout();
            this.pnlHS1.ResumeLayout(false);
            this.pnlHS1.PerformLayout();
            this.tlpHS1.ResumeLayout(false);
            this.tlpHS1.PerformLayout();
            this.tsHMenu.ResumeLayout(false);
            this.tsHMenu.PerformLayout();
            this.grpHAbout.ResumeLayout(false);
            this.grpHAbout.PerformLayout();
            this.grpHDonate.ResumeLayout(false);
            this.grpHDonate.PerformLayout();
            this.grpHVersion.ResumeLayout(false);
            this.grpHVersion.PerformLayout();
            this.tabDownloads.ResumeLayout(false);
            this.tabConsole.ResumeLayout(false);
            this.tabConsole.PerformLayout();
            this.trayMenu.ResumeLayout(false);
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabDownloads;
        private System.Windows.Forms.TabPage tabHome;
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem openConverterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStrip tsMenu;
        private System.Windows.Forms.ToolStripButton tsbHome;
        private System.Windows.Forms.ToolStripButton tsbDownloads;
        private System.Windows.Forms.GroupBox grpHVersion;
        private System.Windows.Forms.Label txtHVersion;
        private System.Windows.Forms.GroupBox grpHDonate;
        private System.Windows.Forms.LinkLabel llHDonate;
        private System.Windows.Forms.Label lblHDonate;
        private System.Windows.Forms.ToolStrip tsHMenu;
        private System.Windows.Forms.ToolStripButton tsbHBack;
        private System.Windows.Forms.ToolStripButton tsbHForward;
        private System.Windows.Forms.ToolStripButton tsbHReload;
        private System.Windows.Forms.ToolStripButton tsbHHome;
        private System.Windows.Forms.Label lblHAbout1;
        private System.Windows.Forms.Button cmdDOpen;
        private System.Windows.Forms.Button cmdDRemoveAll;
        private System.Windows.Forms.Button cmdDOpenFolder;
        private System.Windows.Forms.Button cmdDCancel;
        private System.Windows.Forms.Button cmdDRemove;
        private System.Windows.Forms.ListView lvDownloads;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ColumnHeader colDownloaded;
        private System.Windows.Forms.ColumnHeader colProgress;
        private System.Windows.Forms.ColumnHeader colDone;
        private System.Windows.Forms.ColumnHeader colSpeed;
        private System.Windows.Forms.ColumnHeader colEta;
        private System.Windows.Forms.GroupBox grpHAbout;
        private System.Windows.Forms.Label lblHAbout3;
        private System.Windows.Forms.Label lblHAbout4;
        private System.Windows.Forms.Label lblHAbout2;
        private System.Windows.Forms.TabPage tabConsole;
        private System.Windows.Forms.Button cmdCClear;
        private System.Windows.Forms.Button cmdCCopy;
        private System.Windows.Forms.RichTextBox rtbCLog;
        private System.Windows.Forms.CheckBox chkCEnable;
        private System.Windows.Forms.Panel pnlHSteps;
        private System.Windows.Forms.Panel pnlHS1;
        private System.Windows.Forms.TableLayoutPanel tlpHS1;
        private System.Windows.Forms.Label lblHS1Url;
        private System.Windows.Forms.Label lblHS1;
        private System.Windows.Forms.Panel pnlHS4;
        private System.Windows.Forms.TableLayoutPanel tlpHS4;
        private System.Windows.Forms.Label lblHS4Format;
        private System.Windows.Forms.Label lblHS4;
        private System.Windows.Forms.Panel pnlHS3;
        private System.Windows.Forms.TableLayoutPanel tlbHS3;
        private System.Windows.Forms.Label lblHS3Title;
        private System.Windows.Forms.TextBox txtHS3Title;
        private System.Windows.Forms.Label lblHS3;
        private System.Windows.Forms.Panel pnlHS2;
        private System.Windows.Forms.Button cmdHS2Folder;
        private System.Windows.Forms.TableLayoutPanel tlbHS2;
        private System.Windows.Forms.Label lblHS2Folder;
        private System.Windows.Forms.TextBox txtHS2Folder;
        private System.Windows.Forms.Label lblHS2;
        private System.Windows.Forms.Button cmdHS1Url;
        private System.Windows.Forms.TextBox txtHS1Url;
        private System.Windows.Forms.Button cmdHS4Format;
        private System.Windows.Forms.RadioButton radHS4Flv;
        private System.Windows.Forms.RadioButton radHS4Mp4;
        private System.Windows.Forms.CheckBox chkHS4Itunes;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripDropDownButton tsddbTray;
        private System.Windows.Forms.ToolStripMenuItem offToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onToolStripMenuItem;
        private Skybound.Gecko.GeckoWebBrowser webHidden;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Skybound.Gecko.GeckoWebBrowser webHome;
    }
}
