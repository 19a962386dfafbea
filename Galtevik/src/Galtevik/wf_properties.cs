/*
 * Shows a dialog of five number boxes that edits a GaltevikAppProperties block in unmanaged
 * memory. The constructor allocates the block and builds the controls. OnLoad copies the block's
 * first five ints into the boxes, OnFormClosing writes them back only when the dialog ends with
 * OK, and Dispose frees the block.
 */
namespace Galtevik
{
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	/// <summary>
	/// The conversion properties: width, height, frame rate, quality and audio sample rate.
	/// </summary>
	public class wf_properties : Form
	{
		/// <summary>
		/// This form owns the block and frees it in Dispose. It is read as five consecutive ints in
		/// label order.
		/// </summary>
		public unsafe GaltevikAppProperties* properties;
		private NumericUpDown[] values;

		public unsafe wf_properties()
		{
			string[] names = { "Width", "Height", "Frame rate", "Quality (%)", "Audio sample rate" };
			int[] maximums = { 4096, 4096, 120, 100, 192000 };
			properties = (GaltevikAppProperties*)Marshal.AllocHGlobal(sizeof(GaltevikAppProperties));
			values = new NumericUpDown[5];
			for (int i = 0; i < 5; i++)
			{
				Label label = new Label();
				label.Text = names[i];
				label.Location = new Point(12, 15 + i * 28);
				label.Size = new Size(110, 20);
				values[i] = new NumericUpDown();
				values[i].Maximum = maximums[i];
				values[i].Location = new Point(130, 12 + i * 28);
				values[i].Size = new Size(90, 20);
				Controls.Add(label);
				Controls.Add(values[i]);
			}
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(64, 160);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(145, 160);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new Size(234, 195);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Properties";
		}

		protected override unsafe void OnLoad(EventArgs e)
		{
			for (int i = 0; i < 5; i++)
			{
				// Clamps before assigning because Value throws outside Minimum..Maximum. For
				// example, a stored width of 5000 shows as 4096 and -3 shows as 0, the default
				// Minimum.
				values[i].Value = Math.Max(values[i].Minimum, Math.Min(values[i].Maximum, ((int*)properties)[i]));
			}
			base.OnLoad(e);
		}

		protected override unsafe void OnFormClosing(FormClosingEventArgs e)
		{
			// Cancel or closing the window leaves the block unchanged.
			if (DialogResult == DialogResult.OK)
			{
				for (int i = 0; i < 5; i++)
				{
					((int*)properties)[i] = (int)values[i].Value;
				}
			}
			base.OnFormClosing(e);
		}

		protected override unsafe void Dispose(bool disposing)
		{
			// Nulling the pointer after freeing it keeps a second Dispose from freeing it twice.
			if (properties != null)
			{
				Marshal.FreeHGlobal((IntPtr)properties);
				properties = null;
			}
			base.Dispose(disposing);
		}
	}
}
