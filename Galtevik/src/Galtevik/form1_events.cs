/*
 * Event handlers for the main window: menu and bubble-bar commands, drag and drop onto the
 * directory tree, closing checks, and timers. t_serial drains the native object's event queue and
 * sends each event to activeDevice, log, percent or terminated, freeing each event's text block
 * afterwards. Several commands open a document or address held at a fixed offset in the native
 * object, through startDocument. Closing asks before stopping transfers and releases the native
 * object once the window has closed.
 */
namespace Galtevik
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using obteDor;
	using System.Diagnostics;
	/// <summary>
	/// Description résumée de Form1.
	/// </summary>
	public partial class Form1 : SkinableForm
	{

		private unsafe void bt_galtevik_Click(object sender, System.EventArgs e)
		{
			Process process = new Process();
			startDocument(process, new string(NativeApi.CStr((NativeBlock*)((byte*)galtevik + 96))));
			process.Start();
			// Close frees the Process component only; the program that was started keeps running.
			process.Close();
		}

		// Mono's shell execute never reaches the desktop's opener (xdg-open): name it on Unix.
		static void startDocument(Process process, string document)
		{
			// On Unix the document is passed in quotes as one argument to xdg-open; on other
			// platforms the document itself becomes the file name, under the default shell-execute
			// setting.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				process.StartInfo.FileName = "xdg-open";
				process.StartInfo.Arguments = "\"" + document + "\"";
				process.StartInfo.UseShellExecute = false;
			}
			else
			{
				process.StartInfo.FileName = document;
			}
		}

		private void mi_exit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void mi_add_Click(object sender, System.EventArgs e)
		{
			this.addFileDialog();
		}

		private unsafe void mi_format_Click(object sender, System.EventArgs e)
		{
			WtvDevice* device = NativeApi.GetActiveDevice(galtevik);
			// Formats the path block that lies 4 bytes into the active device.
			this.formatDevice((NativeBlock*)((byte*)device + 4));
		}

		private unsafe void bb_format_Click(object sender, DevComponents.WinUI.ClickEventArgs e)
		{
			WtvDevice* device = NativeApi.GetActiveDevice(galtevik);
			this.formatDevice((NativeBlock*)((byte*)device + 4));
		}

		private void tv_directory_DragEnter(object sender, DragEventArgs e)
		{
			int index;
			string[] Formats = null;
			// The drop effect is set only when Copy is allowed and the data offers the FileNameW
			// format; otherwise it stays as it was. A key state of exactly 1+8 (left button with
			// Ctrl) gives Copy, and any other state, such as also holding Shift, gives Move.
			if ((e.AllowedEffect&( DragDropEffects.Copy))!=0)
			{
				Formats = e.Data.GetFormats();

				index = 0; 
				while (index < Formats.Length)
				{
					if (Formats[index]=="FileNameW")
					{
						if (e.KeyState==(1+8))
						{
							e.Effect = DragDropEffects.Copy;
						}
						else
						{
							e.Effect = DragDropEffects.Move;
						}
					}	
					index++;
				}
			}
		}

		private void tv_directory_DragOver(object sender, DragEventArgs e)
		{
			int index;
			string[] Formats=null;
			// Same test as in DragEnter, repeated while the pointer moves so that the effect
			// follows changes in the keys held.
			if ((e.AllowedEffect&( DragDropEffects.Copy))!=0)
			{
				Formats=e.Data.GetFormats();
				index=0;
				while (index<Formats.Length)
				{
					if (Formats[index]=="FileNameW")
					{
						if (e.KeyState==(1+8))
							e.Effect = DragDropEffects.Copy;
						else
							e.Effect = DragDropEffects.Move;
					}	
					index++;
				}
			}
		}

		private unsafe void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = false;
			uint i = 0;
			bool transfert = false;
			// Checks each device in the collection at offset 32; once one reports a transfer, the
			// short-circuit OR skips the calls for the remaining devices.
			while(i < NativeApi.GetDeviceCount((WtvDevices*)((byte*)galtevik + 32)))
			{
				transfert = transfert || NativeApi.IsTransferring(NativeApi.GetDevice((WtvDevices*)((byte*)galtevik + 32), (int)i));
				i++;
			}
			if(transfert)
			{
				// Answering No keeps the window open; Yes stops the transfer on every device
				// before the close goes ahead.
				if(MessageBox.Show(this, "Do you want to stop the file transeft?", "Interupt transfert?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					e.Cancel = true;
				}
				else
				{
					i = 0;
					while(i < NativeApi.GetDeviceCount((WtvDevices*)((byte*)galtevik + 32)))
					{
						NativeApi.StopTransfer(NativeApi.GetDevice((WtvDevices*)((byte*)galtevik + 32), (int)i));
						i++;
					}
				}
			}
		}

		private void mi_showLog_Click(object sender, EventArgs e)
		{
			this.sc_main.Panel2Collapsed = (this.sc_main.Panel2Collapsed == false);
			this.refreshControls();
		}

		private unsafe void mi_properties_Click(object sender, EventArgs e)
		{
			wf_properties properties = new wf_properties();
			// The dialog edits a copy, and the native properties at offset 220 are overwritten
			// only when the dialog returns OK.
			NativeApi.CopyProperties(properties.properties, (GaltevikAppProperties*)((byte*)galtevik + 220));
			if(properties.ShowDialog(this) == DialogResult.OK)
			{
				NativeApi.CopyProperties((GaltevikAppProperties*)((byte*)galtevik + 220), properties.properties);
			}
			properties.Dispose();
		}

		private void t_version_Tick(object sender, EventArgs e)
		{
			// Runs once, because checkVersion disables this timer.
			this.checkVersion();
		}

		private unsafe void bb_play_Click(object sender, DevComponents.WinUI.ClickEventArgs e)
		{
			WtvDevice* device = NativeApi.GetActiveDevice(galtevik);
			if(device != null)
			{
				// Toggles automatic conversion on the active device; the refresh then swaps the
				// play button's image.
				NativeApi.SetAutoConvert(device, !NativeApi.GetAutoConvert(device));
				this.refreshControls();
			}
		}

		private void mi_about_Click(object sender, EventArgs e)
		{
			FrmAbout about = new FrmAbout();
			about.ShowDialog(this);
		}

		private void bb_add_Click(object sender, DevComponents.WinUI.ClickEventArgs e)
		{
			this.addFileDialog();
		}

		private void tv_directory_Click(object sender, System.EventArgs e)
		{
			this.addFileDialog();
		}

		private unsafe void Form1_Load(object sender, EventArgs e)
		{
			// Reparenting onto pictureBox1 draws these controls over the picture. The native side
			// then gets the window handle, and skinning follows the flag byte at offset 240.
			this.sc_main.Parent = this.pictureBox1;
			this.bt_galtevik.Parent = this.pictureBox1;
			this.bb_main.Parent = this.pictureBox1;
			this.m_main.Parent = this.pictureBox1;
			NativeApi.MainWindowHandle = (NativeWindowHandle*)form1.Handle.ToPointer();
			this.SkinEnabled = *((byte*)galtevik + 240) != 0;
		}

		private void bb_remove_Click(object sender, DevComponents.WinUI.ClickEventArgs e)
		{
			this.removeSelected();
		}

		private void tv_directory_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.refreshControls();	
		}

		private void mi_remove_Click(object sender, EventArgs e)
		{
			this.removeSelected();
		}

		private void pm_main_Opening(object sender, CancelEventArgs e)
		{
			// Unlike refreshControls, this checks only the selection, not whether a device is
			// present.
			this.pmi_removeFile.Enabled = (this.tv_directory.SelectedNodes.Count > 0);
		}

		private unsafe void mi_checkVersion_Click(object sender, EventArgs e)
		{
			*((byte*)galtevik + 241) = 1;

			if(!this.checkVersion())
			{
				MessageBox.Show(this, "Your version is up to date.","No new version", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private unsafe void mi_addDevice_Click(object sender, EventArgs e)
		{
			if (fd_folder.ShowDialog(this) == DialogResult.OK)
			{
				NativeApi.AddDevice(galtevik, fd_folder.SelectedPath);
			}
		}

		private unsafe void bb_refresh_Click(object sender, DevComponents.WinUI.ClickEventArgs e)
		{
			NativeApi.Refresh(galtevik);
		}

		private void tv_directory_DragDrop(object sender, DragEventArgs e)
		{
			this.addFiles((string[])e.Data.GetData(DataFormats.FileDrop));
		}

		private unsafe void t_serial_Tick(object sender, EventArgs e)
		{
			int kind;
			NativeBlock* text;
			double value;
			// Drains every queued event on each tick, and stops once the native object has been
			// released. Any kind other than device, log or percent is treated as a finished
			// operation.
			while (galtevik != null && NativeApi.NextEvent(galtevik, out kind, out text, out value))
			{
				if (kind == NativeApi.EventDevice)
				{
					this.activeDevice(text);
				}
				else if (kind == NativeApi.EventLog)
				{
					this.log(new string(NativeApi.CStr(text)));
				}
				else if (kind == NativeApi.EventPercent)
				{
					this.percent(value);
				}
				else
				{
					this.refreshControls();
					this.terminated(new string(NativeApi.CStr(text)));
				}
				// The text block is freed after each event, so handlers must copy it, as
				// activeDevice and log do through new string.
				NativeApi.FreeBlock(text);
			}
		}

		private void Form1_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The timer is stopped before the native object is released, so that no tick polls a
			// released object.
			this.t_serial.Enabled = false;
			this.ReleaseNative();
		}

		private unsafe void mi_register_Click(object sender, EventArgs e)
		{
			Process process = new Process();
			// Opens the address held at offset 124 with the desktop's opener.
			startDocument(process, new string(NativeApi.CStr((NativeBlock*)((byte*)galtevik + 124))));
			process.Start();
			process.Close();
		}

		private unsafe void mi_showLogFile_Click(object sender, EventArgs e)
		{
			Process process = new Process();
			// Opens the document held at offset 56 with the desktop's opener.
			startDocument(process, new string(NativeApi.CStr((NativeBlock*)((byte*)galtevik + 56))));
			process.Start();
			process.Close();
		}

		private void od_open_FileOk(object sender, CancelEventArgs e)
		{

		}

		private void m_main_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{

		}
	}
}
