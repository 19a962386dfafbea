namespace Galtevik
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using obteDor;
	using System.Runtime.InteropServices;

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
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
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

			WtvDevice* wtvDevice = NativeApi.GetActiveDevice(galtevik);

			if(wtvDevice == null || NativeApi.PathDiffers((NativeBlock*)((byte*)wtvDevice + 4), path))
			{

				NativeApi.SetActiveDevice(galtevik, NativeApi.GetDevice((WtvDevices*)((byte*)galtevik + 32), path));
				tv_directory.Root = new string(NativeApi.CStr(path));
				wtvDevice = NativeApi.GetActiveDevice(galtevik);
				if(wtvDevice != null)
				{
					tv_directory.BackgroundBitmap = (Image)il_background.Images[0];
					tv_directory.BackgroundText = "Drag&drop your video files here";
				}
				else
				{
					tv_directory.BackgroundBitmap = (Image)il_background.Images[1];
					this.tv_directory.BackgroundText = "Please connect you memory card";
				}
			}
			else if (NativeApi.PathEquals((NativeBlock*)((byte*)wtvDevice + 4), path))
			{
				tv_directory.BackgroundBitmap = (Image)il_background.Images[0];
				tv_directory.BackgroundText = "Drag&drop your video files here";
			}
			else if(tv_directory.Root != "")
			{
				tv_directory.Root = "";
				tv_directory.BackgroundBitmap = (Image)il_background.Images[0];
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

		unsafe void formatDevice(NativeBlock* path)
		{
			if (MessageBox.Show(this, "All datas on your memory card will be removed. Are you sure you want to continue?", "Format memory card", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				WtvDevice* device = NativeApi.GetActiveDevice(galtevik);
				bool transferring = NativeApi.IsTransferring(device);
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
				string path;
				path = "toto";
				return path;
			}
			set
			{
                tv_directory.Root = value;
			}
		}
	}
}
