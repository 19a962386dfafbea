/*
 * Builds a demo window entirely from generated bitmaps. Plain paints horizontal colour bands, and
 * Main hands those bitmaps to a SkinableForm as its frame pieces and caption buttons. The form is
 * filled with a MultiDirectoryTreeView over the three command-line folders. A BitmapButton at the
 * bottom writes the number of selected tree nodes into the form's caption when clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using obteDor;

namespace obteDorExample
{
    // obteDorExample ROOT ROOT1 ROOT2: a skinned form with a tree that follows the files of three folders.
    static class Program
    {
        // A plain bitmap of equal bands, one a state: 2 for the skin's pieces, 4 for a BitmapButton.
        static Bitmap Plain(int width, int height, string text, params Color[] bands)
        {
            Bitmap b = new Bitmap(width, height);
            // Integer division: a 12-pixel height with 2 bands gives bands 6 pixels high, and any
            // remainder rows at the bottom are left unpainted; with no bands at all this division
            // throws.
            int h = height / bands.Length;
            using (Graphics g = Graphics.FromImage(b))
            {
                for (int i = 0; i < bands.Length; i++)
                {
                    g.FillRectangle(new SolidBrush(bands[i]), 0, i * h, width, h);
                    // The label is drawn 2 pixels into every band, so each state carries the same
                    // text; an empty string leaves the bands plain.
                    g.DrawString(text, SystemFonts.DefaultFont, Brushes.White, 2, i * h + 2);
                }
            }
            return b;
        }

        [STAThread]
        static void Main(string[] args)
        {
            // Anything but exactly three arguments prints the usage line and returns before any
            // window is created.
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: obteDorExample ROOT ROOT1 ROOT2");
                return;
            }
            Color frame = Color.SteelBlue;
            SkinableForm form = new SkinableForm();
            form.Text = "obteDor example";
            form.ClientSize = new Size(360, 280);
            form.Bitmap1 = form.Bitmap2 = form.Bitmap3 = Plain(6, 12, "", frame, frame);
            form.Bitmap4 = form.Bitmap6 = Plain(6, 12, "", frame, frame);
            form.Bitmap7 = form.Bitmap8 = form.Bitmap9 = Plain(6, 48, "", frame, frame);
            // Four bands in a 64-high bitmap give one 16x16 square per state; the 20x80 bitmaps
            // below likewise give 20x20 per state.
            form.BitmapIco = Plain(16, 64, "", Color.Orange, Color.Gold, Color.Gray, Color.DarkOrange);
            form.BitmapX = Plain(20, 80, "x", Color.IndianRed, Color.Red, Color.Gray, Color.DarkRed);
            form.BitmapO = form.Bitmapoo = Plain(20, 80, "o", Color.SlateGray, Color.LightSlateGray, Color.Gray, Color.DimGray);
            form.Bitmap_ = Plain(20, 80, "_", Color.SlateGray, Color.LightSlateGray, Color.Gray, Color.DimGray);
            form.SkinEnabled = true;
            form.BackColor = frame; // under the frame: libgdiplus does not stretch the skin's edge pieces

            MultiDirectoryTreeView tree = new MultiDirectoryTreeView();
            tree.Dock = DockStyle.Fill;
            tree.Root = args[0];
            tree.Root1 = args[1];
            tree.Root2 = args[2];
            form.Controls.Add(tree);

            BitmapButton button = new BitmapButton();
            button.Picture = Plain(90, 96, "How many?", Color.SeaGreen, Color.MediumSeaGreen, Color.Gray, Color.DarkGreen);
            button.Dock = DockStyle.Bottom;
            button.Click += delegate
            {
                // The count is read when the click happens, not when the handler is attached.
                form.Text = tree.SelectedNodes.Count + " selected";
                form.Invalidate();
            };
            form.Controls.Add(button);

            Application.Run(form);
        }
    }
}
