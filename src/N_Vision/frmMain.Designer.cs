namespace N_Vision
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x600ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x768ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x1024ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpDocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.StripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelImage = new System.Windows.Forms.Panel();
            this.panelRepositionText = new System.Windows.Forms.Panel();
            this.buttonBodyTextColor = new System.Windows.Forms.Button();
            this.buttonSubTextColor = new System.Windows.Forms.Button();
            this.buttonHeaderTextColor = new System.Windows.Forms.Button();
            this.comboBoxModules = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonGenerate = new System.Windows.Forms.Button();
            this.textBoxBody = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxSub = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxHead = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxResolutions = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnImage = new System.Windows.Forms.Button();
            this.pictureBoxMain = new System.Windows.Forms.PictureBox();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.checkBoxDuplicateImage = new System.Windows.Forms.CheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.buttonClearImage = new System.Windows.Forms.Button();
            this.labelBodyTextColor = new System.Windows.Forms.Label();
            this.labelSubTextColor = new System.Windows.Forms.Label();
            this.labelHeadTextColor = new System.Windows.Forms.Label();
            this.buttonUpdatetext = new System.Windows.Forms.Button();
            this.buttonBodytextPosition = new System.Windows.Forms.Button();
            this.buttonSubTextPosition = new System.Windows.Forms.Button();
            this.buttonHeaderTextPosition = new System.Windows.Forms.Button();
            this.tabPageHistory = new System.Windows.Forms.TabPage();
            this.listViewHistory = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imagelist = new System.Windows.Forms.ImageList(this.components);
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.backgroundWorkerProcess = new System.ComponentModel.BackgroundWorker();
            this.comboBoxHeadlineTextSize = new System.Windows.Forms.ComboBox();
            this.comboBoxSubTextSize = new System.Windows.Forms.ComboBox();
            this.comboBoxBodyTextSize = new System.Windows.Forms.ComboBox();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            this.tabPageHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.printToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(996, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.expToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.importToolStripMenuItem.Text = "Load Image";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // expToolStripMenuItem
            // 
            this.expToolStripMenuItem.Name = "expToolStripMenuItem";
            this.expToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.expToolStripMenuItem.Text = "Export Image";
            this.expToolStripMenuItem.Click += new System.EventHandler(this.expToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(140, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resolutionToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // resolutionToolStripMenuItem
            // 
            this.resolutionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.x600ToolStripMenuItem,
            this.x768ToolStripMenuItem,
            this.x1024ToolStripMenuItem});
            this.resolutionToolStripMenuItem.Name = "resolutionToolStripMenuItem";
            this.resolutionToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.resolutionToolStripMenuItem.Text = "Image Resolution";
            // 
            // x600ToolStripMenuItem
            // 
            this.x600ToolStripMenuItem.CheckOnClick = true;
            this.x600ToolStripMenuItem.Name = "x600ToolStripMenuItem";
            this.x600ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.x600ToolStripMenuItem.Text = "800 X 600";
            this.x600ToolStripMenuItem.Click += new System.EventHandler(this.x600ToolStripMenuItem_Click);
            // 
            // x768ToolStripMenuItem
            // 
            this.x768ToolStripMenuItem.CheckOnClick = true;
            this.x768ToolStripMenuItem.Name = "x768ToolStripMenuItem";
            this.x768ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.x768ToolStripMenuItem.Text = "1024 X 768";
            this.x768ToolStripMenuItem.Click += new System.EventHandler(this.x768ToolStripMenuItem_Click);
            // 
            // x1024ToolStripMenuItem
            // 
            this.x1024ToolStripMenuItem.CheckOnClick = true;
            this.x1024ToolStripMenuItem.Name = "x1024ToolStripMenuItem";
            this.x1024ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.x1024ToolStripMenuItem.Text = "1280 X 1024";
            this.x1024ToolStripMenuItem.Click += new System.EventHandler(this.x1024ToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.licenseKeyToolStripMenuItem,
            this.helpDocToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // licenseKeyToolStripMenuItem
            // 
            this.licenseKeyToolStripMenuItem.Name = "licenseKeyToolStripMenuItem";
            this.licenseKeyToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.licenseKeyToolStripMenuItem.Text = "License Key";
            this.licenseKeyToolStripMenuItem.Click += new System.EventHandler(this.licenseKeyToolStripMenuItem_Click);
            // 
            // helpDocToolStripMenuItem
            // 
            this.helpDocToolStripMenuItem.Name = "helpDocToolStripMenuItem";
            this.helpDocToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.helpDocToolStripMenuItem.Text = "Online Help Documentation";
            this.helpDocToolStripMenuItem.Click += new System.EventHandler(this.helpDocToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 628);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(996, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // StripStatusLabel
            // 
            this.StripStatusLabel.Name = "StripStatusLabel";
            this.StripStatusLabel.Size = new System.Drawing.Size(981, 17);
            this.StripStatusLabel.Spring = true;
            this.StripStatusLabel.Text = "Ready";
            this.StripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.AutoScroll = true;
            this.panelMain.BackColor = System.Drawing.Color.Silver;
            this.panelMain.Controls.Add(this.panelImage);
            this.panelMain.Location = new System.Drawing.Point(0, 27);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(800, 601);
            this.panelMain.TabIndex = 3;
            // 
            // panelImage
            // 
            this.panelImage.BackColor = System.Drawing.Color.Black;
            this.panelImage.Controls.Add(this.panelRepositionText);
            this.panelImage.Location = new System.Drawing.Point(0, 0);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(800, 600);
            this.panelImage.TabIndex = 4;
            this.panelImage.Paint += new System.Windows.Forms.PaintEventHandler(this.panelImage_Paint);
            // 
            // panelRepositionText
            // 
            this.panelRepositionText.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelRepositionText.BackColor = System.Drawing.Color.Black;
            this.panelRepositionText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRepositionText.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.panelRepositionText.Location = new System.Drawing.Point(340, 118);
            this.panelRepositionText.Name = "panelRepositionText";
            this.panelRepositionText.Size = new System.Drawing.Size(200, 100);
            this.panelRepositionText.TabIndex = 0;
            this.panelRepositionText.Visible = false;
            this.panelRepositionText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelRepositionText_MouseMove);
            this.panelRepositionText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelRepositionText_MouseDown);
            this.panelRepositionText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelRepositionText_MouseUp);
            // 
            // buttonBodyTextColor
            // 
            this.buttonBodyTextColor.Image = ((System.Drawing.Image)(resources.GetObject("buttonBodyTextColor.Image")));
            this.buttonBodyTextColor.Location = new System.Drawing.Point(160, 348);
            this.buttonBodyTextColor.Name = "buttonBodyTextColor";
            this.buttonBodyTextColor.Size = new System.Drawing.Size(24, 24);
            this.buttonBodyTextColor.TabIndex = 17;
            this.buttonBodyTextColor.UseVisualStyleBackColor = true;
            this.buttonBodyTextColor.Click += new System.EventHandler(this.buttonBodyTextColor_Click);
            // 
            // buttonSubTextColor
            // 
            this.buttonSubTextColor.Image = ((System.Drawing.Image)(resources.GetObject("buttonSubTextColor.Image")));
            this.buttonSubTextColor.Location = new System.Drawing.Point(160, 292);
            this.buttonSubTextColor.Name = "buttonSubTextColor";
            this.buttonSubTextColor.Size = new System.Drawing.Size(24, 24);
            this.buttonSubTextColor.TabIndex = 16;
            this.buttonSubTextColor.UseVisualStyleBackColor = true;
            this.buttonSubTextColor.Click += new System.EventHandler(this.buttonSubTextColor_Click);
            // 
            // buttonHeaderTextColor
            // 
            this.buttonHeaderTextColor.Image = ((System.Drawing.Image)(resources.GetObject("buttonHeaderTextColor.Image")));
            this.buttonHeaderTextColor.Location = new System.Drawing.Point(160, 240);
            this.buttonHeaderTextColor.Name = "buttonHeaderTextColor";
            this.buttonHeaderTextColor.Size = new System.Drawing.Size(24, 24);
            this.buttonHeaderTextColor.TabIndex = 15;
            this.buttonHeaderTextColor.UseVisualStyleBackColor = true;
            this.buttonHeaderTextColor.Click += new System.EventHandler(this.buttonHeaderTextColor_Click);
            // 
            // comboBoxModules
            // 
            this.comboBoxModules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModules.FormattingEnabled = true;
            this.comboBoxModules.Location = new System.Drawing.Point(4, 59);
            this.comboBoxModules.Name = "comboBoxModules";
            this.comboBoxModules.Size = new System.Drawing.Size(178, 21);
            this.comboBoxModules.TabIndex = 14;
            this.comboBoxModules.SelectedIndexChanged += new System.EventHandler(this.comboBoxModules_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Module:";
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Location = new System.Drawing.Point(4, 518);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(178, 57);
            this.buttonGenerate.TabIndex = 12;
            this.buttonGenerate.Text = "Generate";
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // textBoxBody
            // 
            this.textBoxBody.Location = new System.Drawing.Point(4, 374);
            this.textBoxBody.MaxLength = 10000;
            this.textBoxBody.Multiline = true;
            this.textBoxBody.Name = "textBoxBody";
            this.textBoxBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxBody.Size = new System.Drawing.Size(178, 99);
            this.textBoxBody.TabIndex = 11;
            this.textBoxBody.Text = "Revolutionary\r\n\r\nCreative\r\n\r\nSimple and effective\r\n\r\nYour text here *********\r\n";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-2, 355);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Body Text:";
            // 
            // textBoxSub
            // 
            this.textBoxSub.Location = new System.Drawing.Point(4, 318);
            this.textBoxSub.MaxLength = 100;
            this.textBoxSub.Name = "textBoxSub";
            this.textBoxSub.Size = new System.Drawing.Size(181, 20);
            this.textBoxSub.TabIndex = 9;
            this.textBoxSub.Text = "Click and Create";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(-2, 299);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Sub Text:";
            // 
            // textBoxHead
            // 
            this.textBoxHead.Location = new System.Drawing.Point(4, 265);
            this.textBoxHead.MaxLength = 30;
            this.textBoxHead.Name = "textBoxHead";
            this.textBoxHead.Size = new System.Drawing.Size(181, 20);
            this.textBoxHead.TabIndex = 7;
            this.textBoxHead.Text = "N-Vision";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, 246);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Head Text:";
            // 
            // comboBoxResolutions
            // 
            this.comboBoxResolutions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolutions.FormattingEnabled = true;
            this.comboBoxResolutions.Items.AddRange(new object[] {
            "800 X 600",
            "1024 X 768",
            "1280 X 1024"});
            this.comboBoxResolutions.Location = new System.Drawing.Point(4, 17);
            this.comboBoxResolutions.Name = "comboBoxResolutions";
            this.comboBoxResolutions.Size = new System.Drawing.Size(178, 21);
            this.comboBoxResolutions.TabIndex = 4;
            this.comboBoxResolutions.SelectedIndexChanged += new System.EventHandler(this.comboBoxResolutions_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Resolution: ";
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(4, 191);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(73, 23);
            this.btnImage.TabIndex = 2;
            this.btnImage.Text = "Load Image";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // pictureBoxMain
            // 
            this.pictureBoxMain.BackColor = System.Drawing.Color.Black;
            this.pictureBoxMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxMain.Location = new System.Drawing.Point(2, 83);
            this.pictureBoxMain.Name = "pictureBoxMain";
            this.pictureBoxMain.Size = new System.Drawing.Size(181, 105);
            this.pictureBoxMain.TabIndex = 1;
            this.pictureBoxMain.TabStop = false;
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            this.colorDialog.Color = System.Drawing.Color.White;
            this.colorDialog.FullOpen = true;
            // 
            // checkBoxDuplicateImage
            // 
            this.checkBoxDuplicateImage.AutoSize = true;
            this.checkBoxDuplicateImage.Location = new System.Drawing.Point(81, 193);
            this.checkBoxDuplicateImage.Name = "checkBoxDuplicateImage";
            this.checkBoxDuplicateImage.Size = new System.Drawing.Size(103, 17);
            this.checkBoxDuplicateImage.TabIndex = 18;
            this.checkBoxDuplicateImage.Text = "Duplicate Image";
            this.checkBoxDuplicateImage.UseVisualStyleBackColor = true;
            this.checkBoxDuplicateImage.CheckedChanged += new System.EventHandler(this.checkBoxDuplicateImage_CheckedChanged);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageBasic);
            this.tabControl.Controls.Add(this.tabPageHistory);
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(806, 24);
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new System.Drawing.Point(0, 0);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(195, 604);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.AutoScroll = true;
            this.tabPageBasic.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageBasic.Controls.Add(this.comboBoxBodyTextSize);
            this.tabPageBasic.Controls.Add(this.comboBoxSubTextSize);
            this.tabPageBasic.Controls.Add(this.comboBoxHeadlineTextSize);
            this.tabPageBasic.Controls.Add(this.buttonClearImage);
            this.tabPageBasic.Controls.Add(this.labelBodyTextColor);
            this.tabPageBasic.Controls.Add(this.labelSubTextColor);
            this.tabPageBasic.Controls.Add(this.labelHeadTextColor);
            this.tabPageBasic.Controls.Add(this.buttonUpdatetext);
            this.tabPageBasic.Controls.Add(this.buttonBodytextPosition);
            this.tabPageBasic.Controls.Add(this.buttonSubTextPosition);
            this.tabPageBasic.Controls.Add(this.buttonHeaderTextPosition);
            this.tabPageBasic.Controls.Add(this.pictureBoxMain);
            this.tabPageBasic.Controls.Add(this.checkBoxDuplicateImage);
            this.tabPageBasic.Controls.Add(this.btnImage);
            this.tabPageBasic.Controls.Add(this.buttonBodyTextColor);
            this.tabPageBasic.Controls.Add(this.label2);
            this.tabPageBasic.Controls.Add(this.buttonSubTextColor);
            this.tabPageBasic.Controls.Add(this.comboBoxResolutions);
            this.tabPageBasic.Controls.Add(this.buttonHeaderTextColor);
            this.tabPageBasic.Controls.Add(this.label1);
            this.tabPageBasic.Controls.Add(this.comboBoxModules);
            this.tabPageBasic.Controls.Add(this.textBoxHead);
            this.tabPageBasic.Controls.Add(this.label5);
            this.tabPageBasic.Controls.Add(this.label3);
            this.tabPageBasic.Controls.Add(this.buttonGenerate);
            this.tabPageBasic.Controls.Add(this.textBoxSub);
            this.tabPageBasic.Controls.Add(this.textBoxBody);
            this.tabPageBasic.Controls.Add(this.label4);
            this.tabPageBasic.Location = new System.Drawing.Point(4, 22);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Size = new System.Drawing.Size(187, 578);
            this.tabPageBasic.TabIndex = 0;
            this.tabPageBasic.Text = "Basic";
            // 
            // buttonClearImage
            // 
            this.buttonClearImage.Location = new System.Drawing.Point(4, 217);
            this.buttonClearImage.Name = "buttonClearImage";
            this.buttonClearImage.Size = new System.Drawing.Size(178, 21);
            this.buttonClearImage.TabIndex = 28;
            this.buttonClearImage.Text = "Clear Image";
            this.buttonClearImage.UseVisualStyleBackColor = true;
            this.buttonClearImage.Click += new System.EventHandler(this.buttonClearImage_Click);
            // 
            // labelBodyTextColor
            // 
            this.labelBodyTextColor.BackColor = System.Drawing.Color.Black;
            this.labelBodyTextColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBodyTextColor.Location = new System.Drawing.Point(58, 363);
            this.labelBodyTextColor.Name = "labelBodyTextColor";
            this.labelBodyTextColor.Size = new System.Drawing.Size(17, 5);
            this.labelBodyTextColor.TabIndex = 27;
            // 
            // labelSubTextColor
            // 
            this.labelSubTextColor.BackColor = System.Drawing.Color.Black;
            this.labelSubTextColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSubTextColor.Location = new System.Drawing.Point(58, 307);
            this.labelSubTextColor.Name = "labelSubTextColor";
            this.labelSubTextColor.Size = new System.Drawing.Size(17, 5);
            this.labelSubTextColor.TabIndex = 26;
            // 
            // labelHeadTextColor
            // 
            this.labelHeadTextColor.BackColor = System.Drawing.Color.Black;
            this.labelHeadTextColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelHeadTextColor.Location = new System.Drawing.Point(58, 254);
            this.labelHeadTextColor.Name = "labelHeadTextColor";
            this.labelHeadTextColor.Size = new System.Drawing.Size(17, 5);
            this.labelHeadTextColor.TabIndex = 25;
            // 
            // buttonUpdatetext
            // 
            this.buttonUpdatetext.Location = new System.Drawing.Point(4, 479);
            this.buttonUpdatetext.Name = "buttonUpdatetext";
            this.buttonUpdatetext.Size = new System.Drawing.Size(178, 21);
            this.buttonUpdatetext.TabIndex = 24;
            this.buttonUpdatetext.Text = "Apply Text";
            this.buttonUpdatetext.UseVisualStyleBackColor = true;
            this.buttonUpdatetext.Click += new System.EventHandler(this.buttonUpdatetext_Click);
            // 
            // buttonBodytextPosition
            // 
            this.buttonBodytextPosition.Image = ((System.Drawing.Image)(resources.GetObject("buttonBodytextPosition.Image")));
            this.buttonBodytextPosition.Location = new System.Drawing.Point(133, 348);
            this.buttonBodytextPosition.Name = "buttonBodytextPosition";
            this.buttonBodytextPosition.Size = new System.Drawing.Size(24, 24);
            this.buttonBodytextPosition.TabIndex = 23;
            this.buttonBodytextPosition.UseVisualStyleBackColor = true;
            this.buttonBodytextPosition.Click += new System.EventHandler(this.buttonBodytextPosition_Click);
            // 
            // buttonSubTextPosition
            // 
            this.buttonSubTextPosition.Image = ((System.Drawing.Image)(resources.GetObject("buttonSubTextPosition.Image")));
            this.buttonSubTextPosition.Location = new System.Drawing.Point(133, 292);
            this.buttonSubTextPosition.Name = "buttonSubTextPosition";
            this.buttonSubTextPosition.Size = new System.Drawing.Size(24, 24);
            this.buttonSubTextPosition.TabIndex = 22;
            this.buttonSubTextPosition.UseVisualStyleBackColor = true;
            this.buttonSubTextPosition.Click += new System.EventHandler(this.buttonSubTextPosition_Click);
            // 
            // buttonHeaderTextPosition
            // 
            this.buttonHeaderTextPosition.Image = ((System.Drawing.Image)(resources.GetObject("buttonHeaderTextPosition.Image")));
            this.buttonHeaderTextPosition.Location = new System.Drawing.Point(133, 240);
            this.buttonHeaderTextPosition.Name = "buttonHeaderTextPosition";
            this.buttonHeaderTextPosition.Size = new System.Drawing.Size(24, 24);
            this.buttonHeaderTextPosition.TabIndex = 21;
            this.buttonHeaderTextPosition.UseVisualStyleBackColor = true;
            this.buttonHeaderTextPosition.Click += new System.EventHandler(this.buttonheaderTextPosition_Click);
            // 
            // tabPageHistory
            // 
            this.tabPageHistory.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageHistory.Controls.Add(this.listViewHistory);
            this.tabPageHistory.Location = new System.Drawing.Point(4, 22);
            this.tabPageHistory.Name = "tabPageHistory";
            this.tabPageHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHistory.Size = new System.Drawing.Size(187, 578);
            this.tabPageHistory.TabIndex = 1;
            this.tabPageHistory.Text = "History";
            // 
            // listViewHistory
            // 
            this.listViewHistory.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewHistory.BackColor = System.Drawing.SystemColors.Control;
            this.listViewHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.listViewHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewHistory.FullRowSelect = true;
            this.listViewHistory.HotTracking = true;
            this.listViewHistory.HoverSelection = true;
            this.listViewHistory.LargeImageList = this.imagelist;
            this.listViewHistory.Location = new System.Drawing.Point(3, 3);
            this.listViewHistory.MultiSelect = false;
            this.listViewHistory.Name = "listViewHistory";
            this.listViewHistory.Size = new System.Drawing.Size(181, 572);
            this.listViewHistory.TabIndex = 0;
            this.listViewHistory.UseCompatibleStateImageBehavior = false;
            this.listViewHistory.Click += new System.EventHandler(this.listViewHistory_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "History";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Number";
            // 
            // imagelist
            // 
            this.imagelist.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imagelist.ImageSize = new System.Drawing.Size(115, 80);
            this.imagelist.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // backgroundWorkerProcess
            // 
            this.backgroundWorkerProcess.WorkerReportsProgress = true;
            this.backgroundWorkerProcess.WorkerSupportsCancellation = true;
            this.backgroundWorkerProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerProcess_DoWork);
            this.backgroundWorkerProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerProcess_RunWorkerCompleted);
            this.backgroundWorkerProcess.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerProcess_ProgressChanged);
            // 
            // comboBoxHeadlineTextSize
            // 
            this.comboBoxHeadlineTextSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHeadlineTextSize.FormattingEnabled = true;
            this.comboBoxHeadlineTextSize.Location = new System.Drawing.Point(81, 242);
            this.comboBoxHeadlineTextSize.Name = "comboBoxHeadlineTextSize";
            this.comboBoxHeadlineTextSize.Size = new System.Drawing.Size(50, 21);
            this.comboBoxHeadlineTextSize.TabIndex = 29;
            this.comboBoxHeadlineTextSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxHeadlineTextSize_SelectedIndexChanged);
            // 
            // comboBoxSubTextSize
            // 
            this.comboBoxSubTextSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubTextSize.FormattingEnabled = true;
            this.comboBoxSubTextSize.Location = new System.Drawing.Point(81, 295);
            this.comboBoxSubTextSize.Name = "comboBoxSubTextSize";
            this.comboBoxSubTextSize.Size = new System.Drawing.Size(50, 21);
            this.comboBoxSubTextSize.TabIndex = 30;
            this.comboBoxSubTextSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubTextSize_SelectedIndexChanged);
            // 
            // comboBoxBodyTextSize
            // 
            this.comboBoxBodyTextSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBodyTextSize.FormattingEnabled = true;
            this.comboBoxBodyTextSize.Location = new System.Drawing.Point(81, 349);
            this.comboBoxBodyTextSize.Name = "comboBoxBodyTextSize";
            this.comboBoxBodyTextSize.Size = new System.Drawing.Size(50, 21);
            this.comboBoxBodyTextSize.TabIndex = 31;
            this.comboBoxBodyTextSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxBodyTextSize_SelectedIndexChanged);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 650);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "N-Vision";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            this.tabPageBasic.PerformLayout();
            this.tabPageHistory.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.ToolStripMenuItem resolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x600ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x768ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x1024ToolStripMenuItem;
        private System.Windows.Forms.Panel panelImage;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.PictureBox pictureBoxMain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxResolutions;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxHead;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.TextBox textBoxBody;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxSub;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxModules;
        private System.Windows.Forms.ToolStripStatusLabel StripStatusLabel;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button buttonBodyTextColor;
        private System.Windows.Forms.Button buttonSubTextColor;
        private System.Windows.Forms.Button buttonHeaderTextColor;
        private System.Windows.Forms.CheckBox checkBoxDuplicateImage;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.TabPage tabPageHistory;
        private System.Windows.Forms.ImageList imagelist;
        private System.Windows.Forms.ListView listViewHistory;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button buttonHeaderTextPosition;
        private System.Windows.Forms.Panel panelRepositionText;
        private System.Windows.Forms.Button buttonBodytextPosition;
        private System.Windows.Forms.Button buttonSubTextPosition;
        private System.Windows.Forms.Button buttonUpdatetext;
        private System.Windows.Forms.Label labelHeadTextColor;
        private System.Windows.Forms.Label labelBodyTextColor;
        private System.Windows.Forms.Label labelSubTextColor;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.ToolStripMenuItem licenseKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpDocToolStripMenuItem;
        private System.Windows.Forms.Button buttonClearImage;
        private System.ComponentModel.BackgroundWorker backgroundWorkerProcess;
        private System.Windows.Forms.ComboBox comboBoxBodyTextSize;
        private System.Windows.Forms.ComboBox comboBoxSubTextSize;
        private System.Windows.Forms.ComboBox comboBoxHeadlineTextSize;
    }
}
