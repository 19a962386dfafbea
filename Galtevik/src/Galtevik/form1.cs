/*
 * Connects a Windows Forms window to a native application object that is created from the
 * Galtevik.ini file beside the executable and released again on dispose. Reads of the native
 * object either go through NativeApi calls or through fixed byte offsets into it. The active
 * device decides what the directory tree shows, which commands are enabled and whether files can
 * be added, formatted or removed. Device changes, log lines, progress values and completion
 * messages arrive through activeDevice, log, percent and terminated. refreshControls runs after
 * each state change to re-derive the enabled and checked state of the controls.
 */
namespace Galtevik
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using obteDor;

	/// <summary>
	/// Description résumée de Form1.
	/// </summary>
	public partial class Form1 : SkinableForm
	{
		private System.Windows.Forms.MenuStrip m_main;
		private System.Windows.Forms.ToolStripMenuItem mi_file;
		private System.Windows.Forms.ToolStripMenuItem mi_exit;
		private System.Windows.Forms.ImageList il_48;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ImageList il_32;
		private DevComponents.WinUI.BubbleBar bb_main;
		private DevComponents.WinUI.BubbleBarTab bubbleBarTab1;
		private DevComponents.WinUI.BubbleButton bb_play;
		private DevComponents.WinUI.BubbleButton bb_add;
		private DevComponents.WinUI.BubbleButton bb_remove;
		private System.Windows.Forms.ToolStripMenuItem mi_add;
		private System.Windows.Forms.ToolStripMenuItem mi_remove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mi_help;
		private System.Windows.Forms.ToolStripMenuItem mi_galtevikcom;
		private System.Windows.Forms.Button bt_galtevik;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.OpenFileDialog od_open;
		private System.Windows.Forms.ImageList il_fileicons;
		private DevComponents.WinUI.BubbleButton bubbleButton1;
		private System.Windows.Forms.ToolStripMenuItem mi_options;
		private System.Windows.Forms.ToolStripMenuItem mi_format;
		private obteDor.DirectoryTreeView tv_directory;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mi_addDevice;
		private System.Windows.Forms.FolderBrowserDialog fd_folder;
		public unsafe GaltevikApp *galtevik;
		private System.Windows.Forms.Timer t_version;
		private System.Windows.Forms.SplitContainer sc_main;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem mi_showLog;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mi_showLogFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mi_about;
		public System.Windows.Forms.TreeView tv_log;
		private System.Windows.Forms.ProgressBar pb_progress;
		private System.Windows.Forms.ToolStripMenuItem mi_properties;
		private DevComponents.WinUI.BubbleButton bb_refresh;
		private System.Windows.Forms.ContextMenuStrip pm_main;
		private System.Windows.Forms.ToolStripMenuItem pmi_removeFile;
		private System.Windows.Forms.ToolStripMenuItem pmi_addFile;
		private System.Windows.Forms.ToolStripMenuItem mi_checkVersion;
		private System.Windows.Forms.ToolStripMenuItem mi_register;
		private System.Windows.Forms.Timer t_serial;
		private System.Windows.Forms.ImageList il_background;


		public static  Form1 form1;

		/// <summary>
		/// The UI entry point; visual styles are enabled before the first form is created so that
		/// its controls pick them up.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new Form1());
		}

		public unsafe Form1()
		{
			// Publishes this instance through the static field before the native object is built;
			// Form1_Load later reads its window handle through that field.
			form1 = this;
			galtevik = NativeApi.CreateApp(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Galtevik.ini"));
			// The native object is created before the designer code runs, and refreshControls
			// comes after it because it reads both the native object and the controls.
			InitializeComponent();
			refreshControls();
		}

		/// <summary>
		/// Nulling the pointer after release makes later calls no-ops, so this can be reached from
		/// both Dispose and Form1_FormClosed without releasing twice.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			if (galtevik != null)
			{
				NativeApi.ReleaseApp(galtevik);
				galtevik = null;
			}
		}
		

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only when disposing is true; from a finalizer only
			// the native object is released. In both paths base.Dispose runs in a finally block
			// even if the release throws.
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
			ReleaseNative();
		}

		/// <summary>
		/// Méthode pour les actions sur les changements de contexte des périphériques.
		/// </summary>
		/// <param name="path"></param>
		public unsafe void activeDevice(NativeBlock* path)
		{

			// The active device's path block sits 4 bytes into the device; it is compared with the
			// path the event reported.
			WtvDevice* wtvDevice = NativeApi.GetActiveDevice(galtevik);

			if(wtvDevice == null || NativeApi.PathDiffers((NativeBlock*)((byte*)wtvDevice + 4), path))
			{

				// Switches to the device found at this path in the collection at offset 32, then
				// reads the active device again so that the tree's background reflects whether a
				// device was found there: image 0 with a drop hint if one was, image 1 with a
				// connect prompt if not.
				NativeApi.SetActiveDevice(galtevik, NativeApi.GetDevice((WtvDevices*)((byte*)galtevik + 32), path));
				tv_directory.Root = new string(NativeApi.CStr(path));
				wtvDevice = NativeApi.GetActiveDevice(galtevik);
				if(wtvDevice != null)
				{
					tv_directory.BackgroundBitmap = il_background.Images[0];
					tv_directory.BackgroundText = "Drag&drop your video files here";
				}
				else
				{
					tv_directory.BackgroundBitmap = il_background.Images[1];
					this.tv_directory.BackgroundText = "Please connect you memory card";
				}
			}
			else if (NativeApi.PathEquals((NativeBlock*)((byte*)wtvDevice + 4), path))
			{
				tv_directory.BackgroundBitmap = il_background.Images[0];
				tv_directory.BackgroundText = "Drag&drop your video files here";
			}
			else if(tv_directory.Root != "")
			{
				// Reached only when neither path comparison holds; the tree root is emptied only
				// if it is not already empty.
				tv_directory.Root = "";
				tv_directory.BackgroundBitmap = il_background.Images[0];
				tv_directory.BackgroundText = "Drag&drop your video files here";
			}
			this.refreshControls();
		}

		public void log(String message)
		{
			tv_log.Nodes.Add(message);
		}

		public void terminated(String message)
		{
			MessageBox.Show(this, "Operation Terminated", "Terminated", MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		/// <summary>
		/// Takes a fraction and converts it to thousandths clamped to 0..1000, for example 0.375
		/// gives 375, 1.2 gives 1000 and -0.1 gives 0.
		/// </summary>
		public void percent(double value)
		{
			int scaled = (int)(value * 1000d);
			if (scaled > 1000)
			{
				scaled = 1000;
			}
			if (scaled < 0)
			{
				scaled = 0;
			}
			pb_progress.Value = scaled;
		}

		// Mono does not hand a control's ContextMenuStrip its shortcut keys (Delete for Remove file).
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only while the directory tree has focus, the first enabled context-menu item whose
			// shortcut equals the pressed keys is clicked and the key is consumed; otherwise
			// normal key handling continues.
			if (tv_directory.Focused)
			{
				foreach (ToolStripItem item in pm_main.Items)
				{
					if (item is ToolStripMenuItem && ((ToolStripMenuItem)item).ShortcutKeys == keyData && item.Enabled)
					{
						item.PerformClick();
						return true;
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public unsafe void refreshControls()
		{
			WtvDevice* device = NativeApi.GetActiveDevice(galtevik);
			// Removal needs both a device and at least one selected node, while adding and
			// formatting need only a device.
			bool selected = device != null && tv_directory.SelectedNodes.Count > 0;
			mi_add.Enabled = pmi_addFile.Enabled = bb_add.Enabled = device != null;
			mi_remove.Enabled = bb_remove.Enabled = selected;
			mi_format.Enabled = device != null;
			// Image 2 marks automatic conversion as on for the active device; without a device,
			// image 3 is shown.
			bb_play.ImageIndex = bb_play.ImageIndexLarge = (device != null && NativeApi.GetAutoConvert(device)) ? 2 : 3;
			// The log menu item is checked while the log panel (Panel2) is visible.
			mi_showLog.Checked = !sc_main.Panel2Collapsed;
		}

		unsafe void addFiles(string[] files)
		{
			WtvDevice* device = NativeApi.GetActiveDevice(galtevik);
			// With no device the file list is never read, which is why addFileDialog can pass null
			// to get just this message.
			if (device == null)
			{
				MessageBox.Show(this, "Please connect your memory card.", "No memory card", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				NativeApi.AddFiles(device, files);
			}
		}

		unsafe void addFileDialog()
		{
			if (NativeApi.GetActiveDevice(galtevik) == null)
			{
				addFiles(null);
			}
			else
			{
				od_open.Multiselect = true;
				if (od_open.ShowDialog(this) == DialogResult.OK)
				{
					addFiles(od_open.FileNames);
				}
			}
		}

		void removeSelected()
		{
			// Each selected path is deleted from disk, with directories removed recursively
			// together with their contents; paths that exist as neither are skipped, and the
			// selection is cleared afterwards.
			foreach (TreeNode node in tv_directory.SelectedNodes.ToArray())
			{
				string path = ((DTVNode)node).path;
				if (System.IO.Directory.Exists(path))
				{
					System.IO.Directory.Delete(path, true);
				}
				else if (System.IO.File.Exists(path))
				{
					System.IO.File.Delete(path);
				}
			}
			tv_directory.SelectedNodes.Clear();
			this.refreshControls();
		}

		// Says so when the version that the settings' address serves is newer than this one.
		unsafe bool checkVersion()
		{
			// Disabling the timer means a timer-driven check happens once per run. The flag byte
			// at offset 241 is set by mi_checkVersion_Click and cleared here, so it is non-zero
			// only for a check the user asked for.
			t_version.Enabled = false;
			bool asked = *((byte*)galtevik + 241) != 0;
			*((byte*)galtevik + 241) = 0;
			Version version;
			try
			{
				using (System.Net.WebClient client = new System.Net.WebClient())
				{
					// The text served by the address stored at offset 152 is trimmed and parsed,
					// so "2.1.0" followed by a newline becomes 2.1.0; a download or parse failure
					// ends up in the catch block.
					version = new Version(client.DownloadString(new string(NativeApi.CStr((NativeBlock*)((byte*)galtevik + 152)))).Trim());
				}
			}
			catch (Exception e)
			{
				if (asked)
				{
					MessageBox.Show(this, "The version could not be checked: " + e.Message, "Check version", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				// A failed check returns true only when the user asked for it, so that the caller
				// does not also report the version as up to date after the error box.
				return asked;
			}
			// Compared with this assembly's version: if the assembly is 2.0.5 and 2.1.0 is served,
			// the offer is shown; an equal or older served version returns false.
			if (version <= typeof(Form1).Assembly.GetName().Version)
			{
				return false;
			}
			if (MessageBox.Show(this, "The version " + version + " is available. Do you want to visit the web site?", "New version", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				this.bt_galtevik_Click(this, EventArgs.Empty);
			}
			return true;
		}

		unsafe void formatDevice(NativeBlock* path)
		{
			if (MessageBox.Show(this, "All datas on your memory card will be removed. Are you sure you want to continue?", "Format memory card", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				WtvDevice* device = NativeApi.GetActiveDevice(galtevik);
				bool transferring = NativeApi.IsTransferring(device);
				// Once the user confirms, the transfer is stopped even when none is running, and
				// only then is the path formatted through the device collection at offset 32; the
				// controls are refreshed whether or not the user confirmed.
				if (!transferring || MessageBox.Show(this, "Do you want to stop the file transeft?", "Interupt transfert?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					NativeApi.StopTransfer(device);
					NativeApi.FormatDevice((WtvDevices*)((byte*)galtevik + 32), path);
				}

			}
			this.refreshControls();
		}




		protected string BrowserPath
		{
			get
			{
				return "toto";
			}
			set
			{
                tv_directory.Root = value;
			}
		}
	}
}
