namespace eX_Mars_Cube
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.about_button = new System.Windows.Forms.Button();
            this.button64x64_imageList = new System.Windows.Forms.ImageList(this.components);
            this.menu_panel = new System.Windows.Forms.Panel();
            this.youtube_button = new System.Windows.Forms.Button();
            this.homepage_button = new System.Windows.Forms.Button();
            this.side_panel = new System.Windows.Forms.Panel();
            this.install_button = new System.Windows.Forms.Button();
            this.play_button = new System.Windows.Forms.Button();
            this.create_button = new System.Windows.Forms.Button();
            this.companyName_panel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.name_panel = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.name_label = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.title_panel = new System.Windows.Forms.Panel();
            this.minimumSize_button = new System.Windows.Forms.Button();
            this.button16x16_imageList = new System.Windows.Forms.ImageList(this.components);
            this.maximumSize_button = new System.Windows.Forms.Button();
            this.exit_button = new System.Windows.Forms.Button();
            this.serialPort_backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.usbCheckBox = new System.Windows.Forms.CheckBox();
            this.byteCheckBox = new System.Windows.Forms.CheckBox();
            this.main_panel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comportConnect_label = new System.Windows.Forms.Label();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.logo_imageList = new System.Windows.Forms.ImageList(this.components);
            this.title_dragControl = new DragControl();
            this.menu_panel.SuspendLayout();
            this.companyName_panel.SuspendLayout();
            this.name_panel.SuspendLayout();
            this.panel8.SuspendLayout();
            this.title_panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // about_button
            // 
            this.about_button.BackColor = System.Drawing.Color.Transparent;
            this.about_button.FlatAppearance.BorderSize = 0;
            this.about_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.about_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.about_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.about_button.Font = new System.Drawing.Font("Bahnschrift", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.about_button.ForeColor = System.Drawing.Color.White;
            this.about_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.about_button.ImageIndex = 0;
            this.about_button.ImageList = this.button64x64_imageList;
            this.about_button.Location = new System.Drawing.Point(6, 233);
            this.about_button.Name = "about_button";
            this.about_button.Size = new System.Drawing.Size(147, 40);
            this.about_button.TabIndex = 0;
            this.about_button.Text = "     About";
            this.about_button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.about_button.UseVisualStyleBackColor = false;
            this.about_button.Click += new System.EventHandler(this.About_button_Click);
            // 
            // button64x64_imageList
            // 
            this.button64x64_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("button64x64_imageList.ImageStream")));
            this.button64x64_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.button64x64_imageList.Images.SetKeyName(0, "abuot_64x64.png");
            this.button64x64_imageList.Images.SetKeyName(1, "create_64x64.png");
            this.button64x64_imageList.Images.SetKeyName(2, "install_64x64.png");
            this.button64x64_imageList.Images.SetKeyName(3, "play_64x64.png");
            // 
            // menu_panel
            // 
            this.menu_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(54)))), ((int)(((byte)(58)))));
            this.menu_panel.Controls.Add(this.youtube_button);
            this.menu_panel.Controls.Add(this.homepage_button);
            this.menu_panel.Controls.Add(this.side_panel);
            this.menu_panel.Controls.Add(this.about_button);
            this.menu_panel.Controls.Add(this.install_button);
            this.menu_panel.Controls.Add(this.play_button);
            this.menu_panel.Controls.Add(this.create_button);
            this.menu_panel.Controls.Add(this.companyName_panel);
            this.menu_panel.Controls.Add(this.name_panel);
            this.menu_panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.menu_panel.Location = new System.Drawing.Point(0, 0);
            this.menu_panel.Name = "menu_panel";
            this.menu_panel.Size = new System.Drawing.Size(153, 438);
            this.menu_panel.TabIndex = 1;
            // 
            // youtube_button
            // 
            this.youtube_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.youtube_button.BackColor = System.Drawing.Color.Transparent;
            this.youtube_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("youtube_button.BackgroundImage")));
            this.youtube_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.youtube_button.FlatAppearance.BorderSize = 0;
            this.youtube_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(54)))), ((int)(((byte)(58)))));
            this.youtube_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.youtube_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.youtube_button.ImageIndex = 5;
            this.youtube_button.Location = new System.Drawing.Point(126, 373);
            this.youtube_button.Name = "youtube_button";
            this.youtube_button.Size = new System.Drawing.Size(16, 16);
            this.youtube_button.TabIndex = 6;
            this.youtube_button.UseVisualStyleBackColor = false;
            this.youtube_button.Click += new System.EventHandler(this.Youtube_button_Click);
            // 
            // homepage_button
            // 
            this.homepage_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.homepage_button.BackColor = System.Drawing.Color.Transparent;
            this.homepage_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("homepage_button.BackgroundImage")));
            this.homepage_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.homepage_button.FlatAppearance.BorderSize = 0;
            this.homepage_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(54)))), ((int)(((byte)(58)))));
            this.homepage_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.homepage_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.homepage_button.ImageIndex = 4;
            this.homepage_button.Location = new System.Drawing.Point(104, 373);
            this.homepage_button.Name = "homepage_button";
            this.homepage_button.Size = new System.Drawing.Size(16, 16);
            this.homepage_button.TabIndex = 5;
            this.homepage_button.UseVisualStyleBackColor = false;
            this.homepage_button.Click += new System.EventHandler(this.Homepage_button_Click);
            // 
            // side_panel
            // 
            this.side_panel.BackColor = System.Drawing.Color.White;
            this.side_panel.Location = new System.Drawing.Point(-4, 95);
            this.side_panel.Name = "side_panel";
            this.side_panel.Size = new System.Drawing.Size(10, 40);
            this.side_panel.TabIndex = 1;
            // 
            // install_button
            // 
            this.install_button.BackColor = System.Drawing.Color.Transparent;
            this.install_button.FlatAppearance.BorderSize = 0;
            this.install_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.install_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.install_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.install_button.Font = new System.Drawing.Font("Bahnschrift", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.install_button.ForeColor = System.Drawing.Color.White;
            this.install_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.install_button.ImageIndex = 2;
            this.install_button.ImageList = this.button64x64_imageList;
            this.install_button.Location = new System.Drawing.Point(6, 175);
            this.install_button.Name = "install_button";
            this.install_button.Size = new System.Drawing.Size(147, 52);
            this.install_button.TabIndex = 3;
            this.install_button.Text = " Scratch\r\n     Download";
            this.install_button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.install_button.UseVisualStyleBackColor = false;
            this.install_button.Click += new System.EventHandler(this.Install_button_Click);
            // 
            // play_button
            // 
            this.play_button.BackColor = System.Drawing.Color.Transparent;
            this.play_button.FlatAppearance.BorderSize = 0;
            this.play_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.play_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.play_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.play_button.Font = new System.Drawing.Font("Bahnschrift", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.play_button.ForeColor = System.Drawing.Color.White;
            this.play_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.play_button.ImageIndex = 3;
            this.play_button.ImageList = this.button64x64_imageList;
            this.play_button.Location = new System.Drawing.Point(6, 135);
            this.play_button.Name = "play_button";
            this.play_button.Size = new System.Drawing.Size(147, 40);
            this.play_button.TabIndex = 2;
            this.play_button.Text = "     Play";
            this.play_button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.play_button.UseVisualStyleBackColor = false;
            this.play_button.Click += new System.EventHandler(this.Play_button_Click);
            // 
            // create_button
            // 
            this.create_button.BackColor = System.Drawing.Color.Transparent;
            this.create_button.FlatAppearance.BorderSize = 0;
            this.create_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.create_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.create_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.create_button.Font = new System.Drawing.Font("Bahnschrift", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.create_button.ForeColor = System.Drawing.Color.White;
            this.create_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.create_button.ImageIndex = 1;
            this.create_button.ImageList = this.button64x64_imageList;
            this.create_button.Location = new System.Drawing.Point(6, 95);
            this.create_button.Name = "create_button";
            this.create_button.Size = new System.Drawing.Size(147, 40);
            this.create_button.TabIndex = 4;
            this.create_button.Text = "     Create";
            this.create_button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.create_button.UseVisualStyleBackColor = false;
            this.create_button.Click += new System.EventHandler(this.Create_button_Click);
            // 
            // companyName_panel
            // 
            this.companyName_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(34)))), ((int)(((byte)(38)))));
            this.companyName_panel.Controls.Add(this.label1);
            this.companyName_panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.companyName_panel.Location = new System.Drawing.Point(0, 399);
            this.companyName_panel.Name = "companyName_panel";
            this.companyName_panel.Size = new System.Drawing.Size(153, 39);
            this.companyName_panel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Bahnschrift", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(64)))), ((int)(((byte)(68)))));
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "eXMarsCube";
            // 
            // name_panel
            // 
            this.name_panel.BackColor = System.Drawing.Color.Transparent;
            this.name_panel.Controls.Add(this.panel8);
            this.name_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.name_panel.Location = new System.Drawing.Point(0, 0);
            this.name_panel.Name = "name_panel";
            this.name_panel.Size = new System.Drawing.Size(153, 89);
            this.name_panel.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.name_label);
            this.panel8.Controls.Add(this.panel6);
            this.panel8.Location = new System.Drawing.Point(11, 24);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(142, 54);
            this.panel8.TabIndex = 5;
            // 
            // name_label
            // 
            this.name_label.AutoSize = true;
            this.name_label.BackColor = System.Drawing.Color.Transparent;
            this.name_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.name_label.ForeColor = System.Drawing.Color.White;
            this.name_label.Location = new System.Drawing.Point(78, 21);
            this.name_label.Name = "name_label";
            this.name_label.Size = new System.Drawing.Size(64, 20);
            this.name_label.TabIndex = 0;
            this.name_label.Text = "Scratch";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(72, 54);
            this.panel6.TabIndex = 8;
            // 
            // title_panel
            // 
            this.title_panel.BackColor = System.Drawing.Color.White;
            this.title_panel.Controls.Add(this.minimumSize_button);
            this.title_panel.Controls.Add(this.maximumSize_button);
            this.title_panel.Controls.Add(this.exit_button);
            this.title_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.title_panel.Location = new System.Drawing.Point(153, 0);
            this.title_panel.Name = "title_panel";
            this.title_panel.Size = new System.Drawing.Size(395, 27);
            this.title_panel.TabIndex = 8;
            this.title_panel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Title_panel_MouseDoubleClick);
            this.title_panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Title_panel_MouseMove);
            // 
            // minimumSize_button
            // 
            this.minimumSize_button.BackColor = System.Drawing.Color.Transparent;
            this.minimumSize_button.Dock = System.Windows.Forms.DockStyle.Right;
            this.minimumSize_button.FlatAppearance.BorderSize = 0;
            this.minimumSize_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.minimumSize_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.minimumSize_button.Font = new System.Drawing.Font("Bahnschrift", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimumSize_button.ImageIndex = 0;
            this.minimumSize_button.ImageList = this.button16x16_imageList;
            this.minimumSize_button.Location = new System.Drawing.Point(290, 0);
            this.minimumSize_button.Name = "minimumSize_button";
            this.minimumSize_button.Size = new System.Drawing.Size(35, 27);
            this.minimumSize_button.TabIndex = 2;
            this.minimumSize_button.UseVisualStyleBackColor = false;
            this.minimumSize_button.Click += new System.EventHandler(this.MinimumSize_button_Click);
            // 
            // button16x16_imageList
            // 
            this.button16x16_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("button16x16_imageList.ImageStream")));
            this.button16x16_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.button16x16_imageList.Images.SetKeyName(0, "minimize_16x16.png");
            this.button16x16_imageList.Images.SetKeyName(1, "normal_16x16.png");
            this.button16x16_imageList.Images.SetKeyName(2, "maximize_16x16.png");
            this.button16x16_imageList.Images.SetKeyName(3, "close_16x16.png");
            // 
            // maximumSize_button
            // 
            this.maximumSize_button.BackColor = System.Drawing.Color.Transparent;
            this.maximumSize_button.Dock = System.Windows.Forms.DockStyle.Right;
            this.maximumSize_button.FlatAppearance.BorderSize = 0;
            this.maximumSize_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.maximumSize_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.maximumSize_button.Font = new System.Drawing.Font("Bahnschrift", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumSize_button.ImageIndex = 1;
            this.maximumSize_button.ImageList = this.button16x16_imageList;
            this.maximumSize_button.Location = new System.Drawing.Point(325, 0);
            this.maximumSize_button.Name = "maximumSize_button";
            this.maximumSize_button.Size = new System.Drawing.Size(35, 27);
            this.maximumSize_button.TabIndex = 1;
            this.maximumSize_button.UseVisualStyleBackColor = false;
            this.maximumSize_button.Click += new System.EventHandler(this.MaximumSize_button_Click);
            // 
            // exit_button
            // 
            this.exit_button.BackColor = System.Drawing.Color.Transparent;
            this.exit_button.Dock = System.Windows.Forms.DockStyle.Right;
            this.exit_button.FlatAppearance.BorderSize = 0;
            this.exit_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.exit_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.exit_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exit_button.Font = new System.Drawing.Font("Consolas", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exit_button.ImageIndex = 3;
            this.exit_button.ImageList = this.button16x16_imageList;
            this.exit_button.Location = new System.Drawing.Point(360, 0);
            this.exit_button.Name = "exit_button";
            this.exit_button.Size = new System.Drawing.Size(35, 27);
            this.exit_button.TabIndex = 0;
            this.exit_button.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.exit_button.UseVisualStyleBackColor = false;
            this.exit_button.Click += new System.EventHandler(this.Exit_button_Click);
            // 
            // serialPort_backgroundWorker
            // 
            this.serialPort_backgroundWorker.WorkerSupportsCancellation = true;
            this.serialPort_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SerialPort_backgroundWorker_DoWork);
            this.serialPort_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SerialPort_backgroundWorker_RunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.usbCheckBox);
            this.panel1.Controls.Add(this.byteCheckBox);
            this.panel1.Controls.Add(this.main_panel);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.title_panel);
            this.panel1.Controls.Add(this.menu_panel);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(548, 438);
            this.panel1.TabIndex = 3;
            // 
            // usbCheckBox
            // 
            this.usbCheckBox.AutoSize = true;
            this.usbCheckBox.Font = new System.Drawing.Font("Bahnschrift", 12F, System.Drawing.FontStyle.Bold);
            this.usbCheckBox.Location = new System.Drawing.Point(172, 145);
            this.usbCheckBox.Name = "usbCheckBox";
            this.usbCheckBox.Size = new System.Drawing.Size(161, 23);
            this.usbCheckBox.TabIndex = 10;
            this.usbCheckBox.Text = "BLE Dongle Serial";
            this.usbCheckBox.UseVisualStyleBackColor = true;
            this.usbCheckBox.Click += new System.EventHandler(this.UsbCheckBox_Click);
            // 
            // byteCheckBox
            // 
            this.byteCheckBox.AutoSize = true;
            this.byteCheckBox.Checked = true;
            this.byteCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.byteCheckBox.Font = new System.Drawing.Font("Bahnschrift", 12F, System.Drawing.FontStyle.Bold);
            this.byteCheckBox.Location = new System.Drawing.Point(172, 105);
            this.byteCheckBox.Name = "byteCheckBox";
            this.byteCheckBox.Size = new System.Drawing.Size(143, 23);
            this.byteCheckBox.TabIndex = 11;
            this.byteCheckBox.Text = "BLE Dongle 340";
            this.byteCheckBox.UseVisualStyleBackColor = true;
            this.byteCheckBox.Click += new System.EventHandler(this.ByteCheckBox_Click);
            // 
            // main_panel
            // 
            this.main_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.main_panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("main_panel.BackgroundImage")));
            this.main_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.main_panel.Location = new System.Drawing.Point(412, 302);
            this.main_panel.Name = "main_panel";
            this.main_panel.Size = new System.Drawing.Size(128, 128);
            this.main_panel.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(54)))), ((int)(((byte)(58)))));
            this.panel2.Controls.Add(this.comportConnect_label);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(153, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(395, 54);
            this.panel2.TabIndex = 8;
            // 
            // comportConnect_label
            // 
            this.comportConnect_label.Font = new System.Drawing.Font("Bahnschrift", 12F, System.Drawing.FontStyle.Bold);
            this.comportConnect_label.ForeColor = System.Drawing.Color.White;
            this.comportConnect_label.Location = new System.Drawing.Point(15, 16);
            this.comportConnect_label.Name = "comportConnect_label";
            this.comportConnect_label.Size = new System.Drawing.Size(253, 24);
            this.comportConnect_label.TabIndex = 6;
            this.comportConnect_label.Text = "Finding eX-Mars Cube...";
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 115200;
            this.serialPort.DtrEnable = true;
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_DataReceived);
            // 
            // logo_imageList
            // 
            this.logo_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("logo_imageList.ImageStream")));
            this.logo_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.logo_imageList.Images.SetKeyName(0, "eXMarsLogo.png");
            // 
            // title_dragControl
            // 
            this.title_dragControl.FormMaximumFlag = false;
            this.title_dragControl.SelectControl = this.title_panel;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(550, 440);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 350);
            this.Name = "MainForm";
            this.Text = "eX-Mars Scratch.";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menu_panel.ResumeLayout(false);
            this.companyName_panel.ResumeLayout(false);
            this.companyName_panel.PerformLayout();
            this.name_panel.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.title_panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button about_button;
        private System.Windows.Forms.Panel menu_panel;
        private System.Windows.Forms.Panel name_panel;
        private System.Windows.Forms.Label name_label;
        private System.Windows.Forms.Panel companyName_panel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button play_button;
        private System.Windows.Forms.Panel title_panel;
        private System.Windows.Forms.Button exit_button;
        private System.Windows.Forms.Button minimumSize_button;
        private System.Windows.Forms.Button maximumSize_button;
        private System.Windows.Forms.Button create_button;
        private System.Windows.Forms.Button install_button;
        private System.ComponentModel.BackgroundWorker serialPort_backgroundWorker;
        private DragControl title_dragControl;
        private System.Windows.Forms.Panel panel1;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label comportConnect_label;
        private System.Windows.Forms.ImageList button16x16_imageList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel side_panel;
        private System.Windows.Forms.ImageList button64x64_imageList;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ImageList logo_imageList;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button youtube_button;
        private System.Windows.Forms.Button homepage_button;
        private System.Windows.Forms.Panel main_panel;
        private System.Windows.Forms.CheckBox byteCheckBox;
        private System.Windows.Forms.CheckBox usbCheckBox;
    }
}
