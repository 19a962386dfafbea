/*
 * Draws a button from one bitmap holding four equal frames stacked vertically, picking the frame
 * by a state number: 0 normal, 1 hovered, 2 disabled, 3 pressed with the left button. A mouse move
 * starts a timer whose ticks poll the cursor and buttons, switch the state and repaint until the
 * cursor leaves. The control sizes itself to one frame whenever Picture is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace obteDor
{
    public class BitmapButton : Control
    {
        protected Bitmap picture;
        protected Timer timer;
        protected int offset;
        protected int buttonWidth;
        /// <summary>
        /// Frame index from 0 to 3; OnPaint multiplies it by a quarter of the bitmap height.
        /// </summary>
        protected int state;

        public BitmapButton()
        {
            timer = new Timer();
            timer.Tick += timer_Tick;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // A fully transparent back colour, allowed by the style set above.
            this.BackColor = Color.FromArgb(0, 0, 0, 0);
            state = 0;
        }

        override protected void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (picture != null)
            {
                Rectangle rect;
                Rectangle srcRect;
                // Example: a 40x120 strip has 30-pixel frames, so state 3 reads rows 90 to 119 and
                // draws them at the top-left corner.
                int p = state * picture.Height / 4;
                srcRect = new Rectangle(0, p, picture.Width, picture.Height / 4);
                rect = new Rectangle(0, 0, picture.Width, picture.Height / 4);
                e.Graphics.DrawImage(picture, rect, srcRect, GraphicsUnit.Pixel);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Only starts polling; the state itself changes on the next tick.
            if (this.Enabled)
            {
                if (!timer.Enabled)
                {
                    timer.Start();
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Inside the control, a held left button gives 3 and no buttons gives 1, while other
        /// buttons leave the state as it is. Outside the control the state becomes 0 and the timer
        /// stops. Only a change repaints, and Parent.Invalidate(true) redraws the parent and all
        /// its children, this button included.
        /// </summary>
        protected void timer_Tick(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                int newState = state;

                Point p = System.Windows.Forms.Cursor.Position;
                p = this.PointToClient(p);
                if (p.X >= 0 && p.X < this.Width && p.Y >= 0 && p.Y < this.Height)
                {
                    if ((MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                    {
                        newState = 3;
                    }
                    else
                    {
                        if (MouseButtons == MouseButtons.None)
                        {
                            newState = 1;
                        }
                    }
                }
                else
                {
                    newState = 0;
                    timer.Stop();
                }
                if (newState != state)
                {
                    state = newState;
                    Parent.Invalidate(true);
                }
            }
        }

        public Bitmap Picture
        {
            get { return picture; }
            // Stores a copy of the given bitmap, so the caller keeps its own. The previous copy is
            // disposed only after the new one is in place. Width becomes the bitmap width and
            // Height a quarter of its height; null shrinks the control to nothing.
            set
            {
                Bitmap old = picture;
                if (value != null)
                {
                    picture = new Bitmap(value);
                    Width = picture.Width;
                    Height = picture.Height / 4;
                }
                else
                {
                    picture = null;
                    Width = 0;
                    Height = 0;
                }
                if (old != null)
                    old.Dispose();
            }
        }

        public int Offset
        {
            get { return offset; }
            set
            {
                offset = value;
            }
        }

        public int ButtonWidth
        {
            get { return buttonWidth; }
            set
            {
                buttonWidth = value;
            }
        }
        /// <summary>
        /// Declared new, so only calls through a BitmapButton reference reset the state to 0 or 2
        /// and repaint; through a Control reference only base.Enabled changes.
        /// </summary>
        new public bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                if (value)
                {
                    state = 0;
                }
                else
                {
                    state = 2;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// When disposing, frees the timer and the owned picture copy, and base disposal runs in
        /// finally.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    timer.Dispose();
                    if (picture != null)
                        picture.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

    }

}
