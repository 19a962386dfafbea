namespace Galtevik {
    using Microsoft.VisualC;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using obteDor;
    
    
    public partial class Form1 : obteDor.SkinableForm {         

        /// <summary>
		/// Méthode requise pour la gestion du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		public void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.m_main = new System.Windows.Forms.MenuStrip();
            this.mi_file = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_add = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_remove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_addDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_options = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_format = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_properties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_showLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_help = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_galtevikcom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_register = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_showLogFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_checkVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_about = new System.Windows.Forms.ToolStripMenuItem();
            this.il_48 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.il_32 = new System.Windows.Forms.ImageList(this.components);
            this.bb_main = new DevComponents.WinUI.BubbleBar();
            this.bubbleBarTab1 = new DevComponents.WinUI.BubbleBarTab(this.components);
            this.bb_add = new DevComponents.WinUI.BubbleButton();
            this.bb_remove = new DevComponents.WinUI.BubbleButton();
            this.bb_play = new DevComponents.WinUI.BubbleButton();
            this.bb_refresh = new DevComponents.WinUI.BubbleButton();
            this.bt_galtevik = new System.Windows.Forms.Button();
            this.od_open = new System.Windows.Forms.OpenFileDialog();
            this.il_fileicons = new System.Windows.Forms.ImageList(this.components);
            this.bubbleButton1 = new DevComponents.WinUI.BubbleButton();
            this.fd_folder = new System.Windows.Forms.FolderBrowserDialog();
            this.tv_directory = new obteDor.DirectoryTreeView();
            this.pm_main = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmi_addFile = new System.Windows.Forms.ToolStripMenuItem();
            this.pmi_removeFile = new System.Windows.Forms.ToolStripMenuItem();
            this.t_version = new System.Windows.Forms.Timer(this.components);
            this.sc_main = new System.Windows.Forms.SplitContainer();
            this.pb_progress = new System.Windows.Forms.ProgressBar();
            this.tv_log = new System.Windows.Forms.TreeView();
            this.t_serial = new System.Windows.Forms.Timer(this.components);
            this.il_background = new System.Windows.Forms.ImageList(this.components);
            this.m_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bb_main)).BeginInit();
            this.pm_main.SuspendLayout();
            this.sc_main.Panel1.SuspendLayout();
            this.sc_main.Panel2.SuspendLayout();
            this.sc_main.SuspendLayout();
            this.SuspendLayout();
            this.m_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_file,
            this.mi_options,
            this.mi_help});
            this.m_main.Location = new System.Drawing.Point(0, 0);
            this.m_main.Name = "m_main";
            this.m_main.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_main.Size = new System.Drawing.Size(372, 24);
            this.m_main.TabIndex = 0;
            this.m_main.Text = "m_main";
            this.m_main.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_main_ItemClicked);
            this.mi_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_add,
            this.mi_remove,
            this.toolStripSeparator2,
            this.mi_addDevice,
            this.toolStripSeparator1,
            this.mi_exit});
            this.mi_file.Name = "mi_file";
            this.mi_file.Size = new System.Drawing.Size(35, 20);
            this.mi_file.Text = "File";
            this.mi_add.Image = ((System.Drawing.Image)(resources.GetObject("mi_add.Image")));
            this.mi_add.Name = "mi_add";
            this.mi_add.Size = new System.Drawing.Size(155, 22);
            this.mi_add.Text = "Add file";
            this.mi_add.Click += new System.EventHandler(this.mi_add_Click);
            this.mi_remove.Image = ((System.Drawing.Image)(resources.GetObject("mi_remove.Image")));
            this.mi_remove.Name = "mi_remove";
            this.mi_remove.Size = new System.Drawing.Size(155, 22);
            this.mi_remove.Text = "Remove file";
            this.mi_remove.Click += new System.EventHandler(this.mi_remove_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(152, 6);
            this.mi_addDevice.Image = ((System.Drawing.Image)(resources.GetObject("mi_addDevice.Image")));
            this.mi_addDevice.Name = "mi_addDevice";
            this.mi_addDevice.Size = new System.Drawing.Size(155, 22);
            this.mi_addDevice.Text = "Add Wii device";
            this.mi_addDevice.Click += new System.EventHandler(this.mi_addDevice_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
            this.mi_exit.Name = "mi_exit";
            this.mi_exit.Size = new System.Drawing.Size(155, 22);
            this.mi_exit.Text = "Exit";
            this.mi_exit.Click += new System.EventHandler(this.mi_exit_Click);
            this.mi_options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_format,
            this.mi_properties,
            this.toolStripSeparator5,
            this.mi_showLog});
            this.mi_options.Name = "mi_options";
            this.mi_options.Size = new System.Drawing.Size(56, 20);
            this.mi_options.Text = "Options";
            this.mi_format.Image = ((System.Drawing.Image)(resources.GetObject("mi_format.Image")));
            this.mi_format.Name = "mi_format";
            this.mi_format.Size = new System.Drawing.Size(134, 22);
            this.mi_format.Text = "Format";
            this.mi_format.Click += new System.EventHandler(this.mi_format_Click);
            this.mi_properties.Name = "mi_properties";
            this.mi_properties.Size = new System.Drawing.Size(134, 22);
            this.mi_properties.Text = "Properties";
            this.mi_properties.Click += new System.EventHandler(this.mi_properties_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(131, 6);
            this.mi_showLog.Name = "mi_showLog";
            this.mi_showLog.Size = new System.Drawing.Size(134, 22);
            this.mi_showLog.Text = "Show log";
            this.mi_showLog.Click += new System.EventHandler(this.mi_showLog_Click);
            this.mi_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_galtevikcom,
            this.toolStripSeparator3,
            this.mi_register,
            this.mi_showLogFile,
            this.mi_checkVersion,
            this.toolStripSeparator4,
            this.mi_about});
            this.mi_help.Name = "mi_help";
            this.mi_help.Size = new System.Drawing.Size(40, 20);
            this.mi_help.Text = "Help";
            this.mi_galtevikcom.Image = ((System.Drawing.Image)(resources.GetObject("mi_galtevikcom.Image")));
            this.mi_galtevikcom.Name = "mi_galtevikcom";
            this.mi_galtevikcom.Size = new System.Drawing.Size(162, 22);
            this.mi_galtevikcom.Text = "www.galtevik.example";
            this.mi_galtevikcom.Click += new System.EventHandler(this.bt_galtevik_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(159, 6);
            this.mi_register.Name = "mi_register";
            this.mi_register.Size = new System.Drawing.Size(162, 22);
            this.mi_register.Text = "Register";
            this.mi_register.Click += new System.EventHandler(this.mi_register_Click);
            this.mi_showLogFile.Name = "mi_showLogFile";
            this.mi_showLogFile.Size = new System.Drawing.Size(162, 22);
            this.mi_showLogFile.Text = "Show log file";
            this.mi_showLogFile.Click += new System.EventHandler(this.mi_showLogFile_Click);
            this.mi_checkVersion.Name = "mi_checkVersion";
            this.mi_checkVersion.Size = new System.Drawing.Size(162, 22);
            this.mi_checkVersion.Text = "Check version";
            this.mi_checkVersion.Click += new System.EventHandler(this.mi_checkVersion_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(159, 6);
            this.mi_about.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mi_about.Image = ((System.Drawing.Image)(resources.GetObject("mi_about.Image")));
            this.mi_about.Name = "mi_about";
            this.mi_about.Size = new System.Drawing.Size(162, 22);
            this.mi_about.Text = "About";
            this.mi_about.Click += new System.EventHandler(this.mi_about_Click);
            this.il_48.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_48.ImageStream")));
            this.il_48.TransparentColor = System.Drawing.Color.Transparent;
            this.il_48.Images.SetKeyName(0, "plus.png");
            this.il_48.Images.SetKeyName(1, "moins.png");
            this.il_48.Images.SetKeyName(2, "play.png");
            this.il_48.Images.SetKeyName(3, "pause.png");
            this.il_48.Images.SetKeyName(4, "on.png");
            this.il_48.Images.SetKeyName(5, "off.png");
            this.il_48.Images.SetKeyName(6, "delete.png");
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(372, 223);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.il_32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_32.ImageStream")));
            this.il_32.TransparentColor = System.Drawing.Color.Transparent;
            this.il_32.Images.SetKeyName(0, "plus.png");
            this.il_32.Images.SetKeyName(1, "moins.png");
            this.il_32.Images.SetKeyName(2, "play.png");
            this.il_32.Images.SetKeyName(3, "pause.png");
            this.il_32.Images.SetKeyName(4, "on.png");
            this.il_32.Images.SetKeyName(5, "off.png");
            this.il_32.Images.SetKeyName(6, "delete.png");
            this.bb_main.Alignment = DevComponents.WinUI.eBubbleButtonAlignment.Bottom;
            this.bb_main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bb_main.AntiAlias = true;
            this.bb_main.BackColor = System.Drawing.Color.Transparent;
            this.bb_main.ButtonBackAreaStyle.BorderBottom = DevComponents.WinUI.eStyleBorderType.Solid;
            this.bb_main.ButtonBackAreaStyle.BorderBottomWidth = 1;
            this.bb_main.ButtonBackAreaStyle.BorderLeft = DevComponents.WinUI.eStyleBorderType.Solid;
            this.bb_main.ButtonBackAreaStyle.BorderLeftWidth = 1;
            this.bb_main.ButtonBackAreaStyle.BorderRight = DevComponents.WinUI.eStyleBorderType.Solid;
            this.bb_main.ButtonBackAreaStyle.BorderRightWidth = 1;
            this.bb_main.ButtonBackAreaStyle.BorderTop = DevComponents.WinUI.eStyleBorderType.Solid;
            this.bb_main.ButtonBackAreaStyle.BorderTopWidth = 1;
            this.bb_main.ButtonBackAreaStyle.PaddingBottom = 3;
            this.bb_main.ButtonBackAreaStyle.PaddingLeft = 3;
            this.bb_main.ButtonBackAreaStyle.PaddingRight = 3;
            this.bb_main.ButtonBackAreaStyle.PaddingTop = 3;
            this.bb_main.Images = this.il_32;
            this.bb_main.ImageSizeNormal = new System.Drawing.Size(32, 32);
            this.bb_main.ImagesLarge = this.il_48;
            this.bb_main.Location = new System.Drawing.Point(12, 170);
            this.bb_main.MouseOverTabColors.BorderColor = System.Drawing.SystemColors.Highlight;
            this.bb_main.Name = "bb_main";
            this.bb_main.SelectedTab = this.bubbleBarTab1;
            this.bb_main.SelectedTabColors.BorderColor = System.Drawing.Color.Black;
            this.bb_main.Size = new System.Drawing.Size(294, 53);
            this.bb_main.TabIndex = 4;
            this.bb_main.Tabs.Add(this.bubbleBarTab1);
            this.bb_main.TabsVisible = false;
            this.bb_main.Text = "bubbleBar1";
            this.bb_main.TooltipOutlineColor = System.Drawing.Color.Transparent;
            this.bb_main.TooltipTextColor = System.Drawing.Color.Black;
            this.bubbleBarTab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.bubbleBarTab1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.WinUI.BubbleButton[] {
            this.bb_add,
            this.bb_remove,
            this.bb_play,
            this.bb_refresh});
            this.bubbleBarTab1.DarkBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.bubbleBarTab1.LightBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.PredefinedColor = DevComponents.WinUI.eTabItemColor.Blue;
            this.bubbleBarTab1.Text = "bubbleBarTab1";
            this.bubbleBarTab1.TextColor = System.Drawing.Color.Black;
            this.bb_add.Image = ((System.Drawing.Image)(resources.GetObject("bb_add.Image")));
            this.bb_add.ImageIndex = 0;
            this.bb_add.ImageIndexLarge = 0;
            this.bb_add.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bb_add.ImageLarge")));
            this.bb_add.Name = "bb_add";
            this.bb_add.TooltipText = "Add photo or video";
            this.bb_add.Click += new DevComponents.WinUI.ClickEventHandler(this.bb_add_Click);
            this.bb_remove.Image = ((System.Drawing.Image)(resources.GetObject("bb_remove.Image")));
            this.bb_remove.ImageIndex = 6;
            this.bb_remove.ImageIndexLarge = 6;
            this.bb_remove.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bb_remove.ImageLarge")));
            this.bb_remove.Name = "bb_remove";
            this.bb_remove.TooltipText = "Remove";
            this.bb_remove.Click += new DevComponents.WinUI.ClickEventHandler(this.bb_remove_Click);
            this.bb_play.Image = ((System.Drawing.Image)(resources.GetObject("bb_play.Image")));
            this.bb_play.ImageIndex = 3;
            this.bb_play.ImageIndexLarge = 3;
            this.bb_play.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bb_play.ImageLarge")));
            this.bb_play.Name = "bb_play";
            this.bb_play.TooltipText = "Auto convert video";
            this.bb_play.Click += new DevComponents.WinUI.ClickEventHandler(this.bb_play_Click);
            this.bb_refresh.Image = ((System.Drawing.Image)(resources.GetObject("bb_refresh.Image")));
            this.bb_refresh.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bb_refresh.ImageLarge")));
            this.bb_refresh.Name = "bb_refresh";
            this.bb_refresh.TooltipText = "Refresh";
            this.bb_refresh.Click += new DevComponents.WinUI.ClickEventHandler(this.bb_refresh_Click);
            this.bt_galtevik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_galtevik.BackColor = System.Drawing.Color.Transparent;
            this.bt_galtevik.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_galtevik.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bt_galtevik.FlatAppearance.BorderSize = 0;
            this.bt_galtevik.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.bt_galtevik.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bt_galtevik.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_galtevik.Image = ((System.Drawing.Image)(resources.GetObject("bt_galtevik.Image")));
            this.bt_galtevik.Location = new System.Drawing.Point(311, 170);
            this.bt_galtevik.Name = "bt_galtevik";
            this.bt_galtevik.Size = new System.Drawing.Size(49, 49);
            this.bt_galtevik.TabIndex = 6;
            this.bt_galtevik.UseVisualStyleBackColor = false;
            this.bt_galtevik.Click += new System.EventHandler(this.bt_galtevik_Click);
            this.od_open.Filter = resources.GetString("od_open.Filter");
            this.od_open.FileOk += new System.ComponentModel.CancelEventHandler(this.od_open_FileOk);
            this.il_fileicons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_fileicons.ImageStream")));
            this.il_fileicons.TransparentColor = System.Drawing.Color.Transparent;
            this.il_fileicons.Images.SetKeyName(0, "folder.png");
            this.il_fileicons.Images.SetKeyName(1, "file.png");
            this.bubbleButton1.Image = ((System.Drawing.Image)(resources.GetObject("bubbleButton1.Image")));
            this.bubbleButton1.ImageIndex = 2;
            this.bubbleButton1.ImageIndexLarge = 2;
            this.bubbleButton1.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bubbleButton1.ImageLarge")));
            this.bubbleButton1.Name = "bubbleButton1";
            this.bubbleButton1.TooltipText = "Auto convert video";
            this.tv_directory.AllowDrop = true;
            this.tv_directory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tv_directory.AutoDrop = false;
            this.tv_directory.BackgroundBitmap = ((System.Drawing.Image)(resources.GetObject("tv_directory.BackgroundBitmap")));
            this.tv_directory.BackgroundText = "Please connect you memory card";
            this.tv_directory.ContextMenuStrip = this.pm_main;
            this.tv_directory.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tv_directory.FocusedNode = null;
            this.tv_directory.ImageIndex = 0;
            this.tv_directory.ImageList = this.il_fileicons;
            this.tv_directory.Location = new System.Drawing.Point(3, 0);
            this.tv_directory.MultiSelect = true;
            this.tv_directory.Name = "tv_directory";
            this.tv_directory.Root = "";
            this.tv_directory.SelectedImageIndex = 0;
            this.tv_directory.Size = new System.Drawing.Size(347, 115);
            this.tv_directory.TabIndex = 7;
            this.tv_directory.DragDrop += new System.Windows.Forms.DragEventHandler(this.tv_directory_DragDrop);
            this.tv_directory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_directory_AfterSelect);
            this.tv_directory.DragEnter += new System.Windows.Forms.DragEventHandler(this.tv_directory_DragEnter);
            this.tv_directory.DragOver += new System.Windows.Forms.DragEventHandler(this.tv_directory_DragOver);
            this.pm_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmi_addFile,
            this.pmi_removeFile});
            this.pm_main.Name = "pm_main";
            this.pm_main.Size = new System.Drawing.Size(177, 48);
            this.pm_main.Opening += new System.ComponentModel.CancelEventHandler(this.pm_main_Opening);
            this.pmi_addFile.Image = ((System.Drawing.Image)(resources.GetObject("pmi_addFile.Image")));
            this.pmi_addFile.Name = "pmi_addFile";
            this.pmi_addFile.Size = new System.Drawing.Size(176, 22);
            this.pmi_addFile.Text = "Add file";
            this.pmi_addFile.Click += new System.EventHandler(this.mi_add_Click);
            this.pmi_removeFile.Image = ((System.Drawing.Image)(resources.GetObject("pmi_removeFile.Image")));
            this.pmi_removeFile.Name = "pmi_removeFile";
            this.pmi_removeFile.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.pmi_removeFile.Size = new System.Drawing.Size(176, 22);
            this.pmi_removeFile.Text = "Remove file";
            this.pmi_removeFile.Click += new System.EventHandler(this.mi_remove_Click);
            this.t_version.Enabled = true;
            this.t_version.Tick += new System.EventHandler(this.t_version_Tick);
            this.sc_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sc_main.BackColor = System.Drawing.Color.Transparent;
            this.sc_main.Location = new System.Drawing.Point(12, 27);
            this.sc_main.Name = "sc_main";
            this.sc_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sc_main.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.sc_main.Panel1.Controls.Add(this.pb_progress);
            this.sc_main.Panel1.Controls.Add(this.tv_directory);
            this.sc_main.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sc_main.Panel1MinSize = 32;
            this.sc_main.Panel2.Controls.Add(this.tv_log);
            this.sc_main.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sc_main.Panel2Collapsed = true;
            this.sc_main.Panel2MinSize = 32;
            this.sc_main.Size = new System.Drawing.Size(348, 137);
            this.sc_main.SplitterDistance = 105;
            this.sc_main.TabIndex = 8;
            this.pb_progress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pb_progress.Location = new System.Drawing.Point(0, 121);
            this.pb_progress.Maximum = 1000;
            this.pb_progress.Name = "pb_progress";
            this.pb_progress.Size = new System.Drawing.Size(348, 16);
            this.pb_progress.Step = 1;
            this.pb_progress.TabIndex = 1;
            this.tv_log.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(241)))));
            this.tv_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_log.Location = new System.Drawing.Point(0, 0);
            this.tv_log.Name = "tv_log";
            this.tv_log.Size = new System.Drawing.Size(150, 46);
            this.tv_log.TabIndex = 0;
            this.t_serial.Enabled = true;
            this.t_serial.Interval = 10;
            this.t_serial.Tick += new System.EventHandler(this.t_serial_Tick);
            this.il_background.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_background.ImageStream")));
            this.il_background.TransparentColor = System.Drawing.Color.Transparent;
            this.il_background.Images.SetKeyName(0, "dragdrop.png");
            this.il_background.Images.SetKeyName(1, "sandisk.png");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Bitmap_ = ((System.Drawing.Bitmap)(resources.GetObject("$this.Bitmap_")));
            this.Bitmap1 = ((System.Drawing.Bitmap)(resources.GetObject("$this.Bitmap1")));
            this.Bitmap2 = ((System.Drawing.Bitmap)(resources.GetObject("$this.Bitmap2")));
            this.Bitmap3 = ((System.Drawing.Bitmap)(resources.GetObject("$this.Bitmap3")));
            this.Bitmap4 = ((System.Drawing.Bitmap)(resources.GetObject("$this.Bitmap4")));
            this.Bitmap6 = ((System.Drawing.Bitmap)(resources.GetObject("$this.Bitmap6")));
            this.Bitmap7 = ((System.Drawing.Bitmap)(resources.GetObject("$this.Bitmap7")));
            this.Bitmap8 = ((System.Drawing.Bitmap)(resources.GetObject("$this.Bitmap8")));
            this.Bitmap9 = ((System.Drawing.Bitmap)(resources.GetObject("$this.Bitmap9")));
            this.BitmapIco = ((System.Drawing.Bitmap)(resources.GetObject("$this.BitmapIco")));
            this.BitmapO = ((System.Drawing.Bitmap)(resources.GetObject("$this.BitmapO")));
            this.Bitmapoo = ((System.Drawing.Bitmap)(resources.GetObject("$this.Bitmapoo")));
            this.BitmapX = ((System.Drawing.Bitmap)(resources.GetObject("$this.BitmapX")));
            this.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold);
            this.ClientSize = new System.Drawing.Size(372, 223);
            this.Controls.Add(this.sc_main);
            this.Controls.Add(this.bt_galtevik);
            this.Controls.Add(this.bb_main);
            this.Controls.Add(this.m_main);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.m_main;
            this.MinimumSize = new System.Drawing.Size(380, 250);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Galtevik";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.m_main.ResumeLayout(false);
            this.m_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bb_main)).EndInit();
            this.pm_main.ResumeLayout(false);
            this.sc_main.Panel1.ResumeLayout(false);
            this.sc_main.Panel2.ResumeLayout(false);
            this.sc_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
