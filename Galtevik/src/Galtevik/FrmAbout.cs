/*
 * Builds a fixed "About" dialog in code that shows the product name and the version number of the
 * assembly holding this class.
 */
namespace Galtevik
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The program's name and version.
	/// </summary>
	public class FrmAbout : Form
	{
		public FrmAbout()
		{
			Label label = new Label();
			label.Text = Application.ProductName + "\nVersion " + typeof(FrmAbout).Assembly.GetName().Version;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.Location = new Point(12, 12);
			label.Size = new Size(210, 50);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(80, 70);
			Controls.Add(label);
			Controls.Add(ok);
			// The single OK button serves as both accept and cancel button, so Enter and Escape
			// both close the dialog with DialogResult.OK.
			AcceptButton = ok;
			CancelButton = ok;
			ClientSize = new Size(234, 105);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "About Galtevik";
		}
	}
}
