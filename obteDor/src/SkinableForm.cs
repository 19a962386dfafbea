/*
 * Gives a Windows Forms window an optional bitmap-drawn frame in place of the system border.
 * Turning SkinEnabled on measures the nine frame bitmaps, removes the native border, grows the
 * form so an inner panel keeps the old client size, and adds bitmap caption buttons. From then on
 * OnPaint draws the frame and caption, while OnResize reshapes the window and re-places the
 * buttons. Controls and ClientSize send callers to that inner panel. Dragging an edge, a corner or
 * the top strip works in two steps: OnMouseDown picks a mode, then a 16 ms timer follows the
 * pointer until the left button is released.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace obteDor
{
	public class SkinableForm : System.Windows.Forms.Form
	{
		protected bool skinEnabled;
		/// <summary>
		/// Frame pieces laid out like a numeric keypad: 7, 8, 9 along the top, 4, 5, 6 down the
		/// middle and 1, 2, 3 along the bottom; corners keep their size while edges and centre are
		/// stretched.
		/// </summary>
		protected Bitmap bitmap1;
		protected Bitmap bitmap2;
		protected Bitmap bitmap3;
		protected Bitmap bitmap4;
		protected Bitmap bitmap5;
		protected Bitmap bitmap6;
		protected Bitmap bitmap7;
		protected Bitmap bitmap8;
		protected Bitmap bitmap9;
		protected Bitmap ico;
		protected Bitmap closeBitmap;
		protected Bitmap maximizeBitmap;
		protected Bitmap restoreBitmap;
		protected Bitmap minimizeBitmap;
		protected BitmapButton buttonIco;
		protected BitmapButton buttonX;
		protected BitmapButton buttonO;
		protected BitmapButton buttonOo;
		protected BitmapButton button_;
		protected Font captionFont;
		/// <summary>
		/// Border style the form had when the skin was switched on; switching off restores it, and
		/// the mouse handlers check it to decide whether edge resizing is offered.
		/// </summary>
		protected FormBorderStyle borderStyle;
		private Panel clientPanel;
		/// <summary>
		/// Frame thicknesses set by remapWH: w1 and w3 are the left and right corner column widths,
		/// w4 and w6 the side edge widths, h7 the top row height and h1 the bottom row height.
		/// </summary>
		private int w1;
		private int w2;
		private int w3;
		private int w4;
		private int w6;
		private int h1;
		private int h4;
		private int h7;
		/// <summary>
		/// Drag state from OnMouseDown: dx and dy hold the pointer's offset from the dragged edge,
		/// and ox and oy the screen position of the opposite edge that must stay fixed.
		/// </summary>
		private int dx;
		private int dy;
		private int ox;
		private int oy;
		/// <summary>
		/// Drag mode, 0 when idle; 1 to 9 follow the keypad layout of the frame bitmaps (7
		/// top-left, 8 top, 9 top-right, 4 left, 6 right, 1 bottom-left, 2 bottom, 3 bottom-right)
		/// and 10 moves the whole window.
		/// </summary>
		private int resizing;
		private Timer resizeTimer;

		/// <summary>
		/// captionFont starts as a copy of the form's Font; the drag timer is created only outside
		/// design mode.
		/// </summary>
		public SkinableForm()
		{
			captionFont = new Font(Font, Font.Style);
			DoubleBuffered = true;
			skinEnabled = false;
			resizing = 0;
			if (DesignMode)
				return;

			// doResize reads the screen pointer position on each tick, so tracking does not depend
			// on mouse events reaching the form.
			resizeTimer = new Timer();
			resizeTimer.Interval = 16;
			resizeTimer.Tick += new EventHandler(doResize);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The nine pieces fill the window: corners sit at their own size, top and bottom edges
			// stretch across Width-(w1+w3), and the side edges and centre stretch over
			// Height-(h1+h7). Edge source rectangles start at y=0 and use about half the bitmap
			// height, so only the upper half of each edge bitmap is shown. With Width 400 and
			// w1=w3=10, the top edge covers x 10 to 390.
			if (!DesignMode)
				if (skinEnabled)
				{
					if (bitmap7 != null)
						e.Graphics.DrawImageUnscaled(bitmap7,0,0,bitmap7.Width,bitmap7.Height/2);
					if (bitmap8 != null)
					{
						Rectangle r = 
							new Rectangle (w1,0,Width-(w1+w3),h7);
						e.Graphics.DrawImage(bitmap8, r, 0, 0, bitmap8.Width-1, bitmap8.Height/2,GraphicsUnit.Pixel);
					}
					if (bitmap9 != null)
						e.Graphics.DrawImageUnscaled(bitmap9,Width-w3,0,bitmap9.Width,bitmap9.Height/2);
					if (bitmap4 != null)
					{
						Rectangle r = 
							new Rectangle (0,h7 ,w4,Height-(h1+h7));
						e.Graphics.DrawImage(bitmap4, r, 0, 0, bitmap4.Width, bitmap4.Height/2-1,GraphicsUnit.Pixel);
					}
					if (bitmap5 != null)
						e.Graphics.DrawImage(bitmap5,w4,h7,Width-(w4+w6),Height-(h1+h7));
					if (bitmap6 != null)
					{
						Rectangle r = 
							new Rectangle (Width-w6,h7 ,w6,Height-(h1+h7));
						e.Graphics.DrawImage(bitmap6, r, 0, 0, bitmap6.Width, bitmap6.Height/2-1,GraphicsUnit.Pixel);
					}
					if (bitmap1 != null)
						e.Graphics.DrawImageUnscaled(bitmap1,0,Height-h1,bitmap1.Width,bitmap1.Height/2);
					if (bitmap2 != null)
					{
						Rectangle r = 
							new Rectangle (w1,Height-h1,Width-(w1+w3),h1);
						e.Graphics.DrawImage(bitmap2, r, 0, 0, bitmap2.Width-1, bitmap2.Height/2,GraphicsUnit.Pixel);
					}
					if (bitmap3 != null)
						e.Graphics.DrawImageUnscaled(bitmap3,Width-w3,Height-h1,bitmap3.Width,bitmap3.Height/2);

					e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
					// The caption is drawn 4 px right of the icon button and 2 px below its top;
					// buttonIco must exist, which addButtons ensures when the skin is switched on.
					using (SolidBrush brush = new SolidBrush(Color.Black))
						e.Graphics.DrawString(Text, captionFont, brush, 
							buttonIco.Left + buttonIco.Width + 4, buttonIco.Top + 2);
				}
			base.OnPaint (e);
		}
		protected override  void OnResize(EventArgs e)
		{
			if (!DesignMode)
				if (skinEnabled)
					{
						// Passes the current Width and Height with a corner size of 7 to
						// Module1.CreateRoundRectRgn and hands the result, with this window's
						// handle, to Module1.SetWindowRgn; it is redone on every resize because it
						// is built from the current size.
						unsafe{
						RegionHandle* m = Module1.CreateRoundRectRgn(0,0,Width,Height,7,7);
						WindowHandle* p = (WindowHandle*)Handle.ToPointer();
						Module1.SetWindowRgn(p,m,1);
						}
						// The caption buttons are positioned from the right edge, so they must be
						// re-placed after every size change.
						locateButtons();
					}
			base.OnResize (e);
		}

		protected override  void OnMouseMove(MouseEventArgs e)
		{
			if (!DesignMode)
				if (skinEnabled)
					if (resizing==0)
						if (borderStyle==FormBorderStyle.Sizable)
						{
							// Only while no drag runs and the saved style is Sizable: c=7 compared
							// with <= gives an 8-pixel band at each edge, with diagonal cursors in
							// corners, horizontal on the sides, vertical at top and bottom, and
							// the default cursor elsewhere.
							int c = 7;
							if (e.X<=c)
							{
								if (e.Y<=c)
									Cursor = Cursors.SizeNWSE;
								else
									if (e.Y>=(Height-(c+1)))
										Cursor = Cursors.SizeNESW;
								else
									Cursor = Cursors.SizeWE;
							}
							else
								if (e.X>=(Width-(c+1)))
							{
								if (e.Y<=c)
									Cursor = Cursors.SizeNESW;
					
								else
									if (e.Y>=(Height-(c+1)))
									Cursor = Cursors.SizeNWSE;
					
								else
									Cursor = Cursors.SizeWE;
							}
							else
								if (e.Y<=c)
								Cursor = Cursors.SizeNS;
							else
								if ((Height-e.Y)<=c)
								Cursor = Cursors.SizeNS;
							else
								if (bitmap8!=null && e.Y<Height-bitmap8.Height/2)
								Cursor = Cursors.Default;
							else
								Cursor = Cursors.Default;
						}

			base.OnMouseMove (e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!DesignMode)
				if (skinEnabled)
				{
					// The grab band here is c=6, so 7 pixels. For a left-edge press at e.X=3 on a
					// form with Left 100 and Width 400, ox=Right=500 and dx=3, and doResize then
					// holds the right edge at 500.
					int c = 6;
					if (borderStyle==FormBorderStyle.Sizable)
					{
						if (e.X<=c)
						{
							if (e.Y<=c)
							{
								resizing = 7;
								ox = Right;
								oy = Bottom;
								dx = e.X;
								dy = e.Y;
							}
							else
								if (e.Y>=(Height-(c+1)))
							{
								resizing = 1;
								ox = Right;
								oy = Top;
								dx = e.X;
								dy = Height - e.Y;
							}
							else
							{
								resizing = 4;
								ox = Right;
								dx = e.X;
							}
					}
						else
							if (e.X>=(Width-(c+1)))
					{
						if (e.Y<=c)
						{
							resizing = 9;
							ox = Left;
							oy = Bottom;
							dx = Width - e.X;
							dy = e.Y;
						}
						else
							if (e.Y>=(Height-(c+1)))
						{
							resizing = 3;
							ox = Left;
							oy = Top;
							dx = Width - e.X;
							dy = Height - e.Y;
						}
						else
						{
							resizing = 6;
							ox = Left;
							oy = Top;
							dx = Width - e.X;
						}
					}
						else
							if (e.Y<=c)
					{
						resizing = 8;
						ox = Left;
						oy = Bottom;
						dy = e.Y;
					}
						else
							if (e.Y>=(Height-(c+1)))
					{
						resizing = 2;
						ox = Left;
						oy = Top;
						dy = Height - e.Y;
					}
						else
							if (bitmap8!=null && e.Y < bitmap8.Height/2)
						{
							resizing = 10;
							dx = e.X;
							dy = e.Y;
						}
						else
							if (e.Y >= (Height-(c+1)))
						{
							resizing = 0;
						}

						else
							resizing = 0;
					}
					else
						if (bitmap8!=null && e.Y < bitmap8.Height/2)
					{
						resizing = 10;
						dx = e.X;
						dy = e.Y;
					}
				}

			// The timer starts only when a mode was chosen; doResize stops it once the button is
			// released.
			if (resizing!=0)
				resizeTimer.Start();
			base.OnMouseDown (e);
		}

		/// <summary>
		/// Creates the panel once and adds it through base.Controls, bypassing the redirected
		/// Controls property; anchoring on all four sides lets it follow later form resizes.
		/// </summary>
		private void initClientPanel()
		{
			if (!DesignMode)
				if (clientPanel == null)
				{
					SuspendLayout();
					clientPanel = new Panel();
					//
					// clientPanel
					//
					clientPanel.Name = Name + "_norvozoClientPanel";
					clientPanel.TabIndex = 0;
					clientPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
					base.Controls.Add(clientPanel);
					//
					// Init field values
					//
					BackColor = Color.Black;
					clientPanel.Left = 0;
					clientPanel.Top = 0;
					clientPanel.Size = base.ClientSize;
					ResumeLayout(false);
					PerformLayout();
				}
		}
		/// <summary>
		/// Each thickness is the largest among the bitmaps in that row or column, with heights
		/// taken as half the bitmap height, and missing bitmaps count as 0. For example, a 12x40
		/// bitmap7 and a 10x36 bitmap1 give w1=12, h7 at least 20 and h1 at least 18.
		/// </summary>
		private void remapWH()
		{
			w1 = w2 = w3 = w4 = w6 = 0;
			h1 = h4 = h7 = 0;

			if (bitmap1 != null)
			{
				w1 = System.Math.Max(w1,bitmap1.Width);
				h1 = System.Math.Max(h1,bitmap1.Height/2);
			}
			if (bitmap2 != null)
			{
				w2 = System.Math.Max(w2,bitmap2.Width);
				h1 = System.Math.Max(h1,bitmap2.Height/2);
			}
			if (bitmap3 != null)
			{
				w3 = System.Math.Max(w3,bitmap3.Width);
				h1 = System.Math.Max(h1,bitmap3.Height/2);
			}
			if (bitmap4 != null)
			{
				w4 = System.Math.Max(w4,bitmap4.Width);
				h4 = System.Math.Max(h4,bitmap4.Height/2);
			}
			if (bitmap5 != null)
			{
				w2 = System.Math.Max(w2,bitmap5.Width);
				h4 = System.Math.Max(h4,bitmap5.Height/2);
			}
			if (bitmap6 != null)
			{
				w6 = System.Math.Max(w6,bitmap6.Width);
				h4 = System.Math.Max(h4,bitmap6.Height/2);
			}
			if (bitmap7 != null)
			{
				w1 = System.Math.Max(w1,bitmap7.Width);
				h7 = System.Math.Max(h7,bitmap7.Height/2);
			}
			if (bitmap8 != null)
			{
				w2 = System.Math.Max(w2,bitmap8.Width);
				h7 = System.Math.Max(h7,bitmap8.Height/2);
			}
			if (bitmap9 != null)
			{
				w3 = System.Math.Max(w3,bitmap9.Width);
				h7 = System.Math.Max(h7,bitmap9.Height/2);
			}
		}

		/// <summary>
		/// Existing buttons are removed first so repeated calls do not stack duplicates;
		/// double-clicking the icon closes the form.
		/// </summary>
		private void addButtons()
		{
			removeButtons();
			if (!DesignMode)
			if (skinEnabled)
			{

				buttonIco = new BitmapButton();
				buttonIco.Picture = ico;
				buttonIco.DoubleClick+= new EventHandler(X_Click);
				base.Controls.Add(buttonIco);

				buttonX = new BitmapButton();
				buttonX.Picture = closeBitmap;
				buttonX.Click+= new EventHandler(X_Click);
				base.Controls.Add(buttonX);
				
				buttonO = new BitmapButton();
				buttonO.Picture = maximizeBitmap;
				buttonO.Click+= new EventHandler(O_Click);
				base.Controls.Add(buttonO);
				// Enabled states copy MaximizeBox and MinimizeBox as they are at this moment; the
				// restore button shares the maximize slot and starts hidden.
				buttonO.Enabled = MaximizeBox;

				buttonOo = new BitmapButton();
				buttonOo.Picture = restoreBitmap;
				buttonOo.Click+= new EventHandler(oo_Click);
				base.Controls.Add(buttonOo);
				buttonOo.Enabled = MaximizeBox;
				buttonOo.Visible = false;
				
				button_ = new BitmapButton();
				button_.Picture = minimizeBitmap;
				button_.Click+= new EventHandler(__Click);
				base.Controls.Add(button_);
				button_.Enabled = MinimizeBox;

				locateButtons();

			}
		}
		/// <summary>
		/// Buttons are laid right to left: close 10 px in from the right edge, then maximize (with
		/// restore at the same Left), then minimize. With Width 400 and 20-pixel-wide bitmaps, they
		/// sit at 370, 350 and 330; each height is a quarter of its bitmap's height.
		/// </summary>
		private void locateButtons()
		{
			if (!DesignMode)
			if (skinEnabled)
			{
				
				if (buttonIco != null)
				{
					buttonIco.Left = 6;
					buttonIco.Top = 2;

					if (BitmapIco!=null)
					{
						buttonIco.Width = BitmapIco.Width;
						buttonIco.Height = BitmapIco.Height/4;
					}

				}
				if (buttonX != null)
				{
					if (BitmapX!=null)
					{
						buttonX.Width = BitmapX.Width;
						buttonX.Height = BitmapX.Height/4;
					}
					buttonX.Left = Width - (buttonX.Width+10);
					buttonX.Top = 0;
				}

				if (buttonO != null)
				{
					if (BitmapO!=null)
					{
						buttonO.Width = BitmapO.Width;
						buttonO.Height = BitmapO.Height/4;
					}
										
					// Uses buttonX.Left, which relies on addButtons having created all buttons
					// together.
					buttonO.Left = buttonX.Left-buttonO.Width;
					buttonO.Top = 0;
				}

				if (buttonOo != null)
				{
					if (Bitmapoo!=null)
					{
						buttonOo.Width = Bitmapoo.Width;
						buttonOo.Height = Bitmapoo.Height/4;
					}
					buttonOo.Left = buttonO.Left;
					buttonOo.Top = 0;
				}

				if (button_ != null)
				{
					if (Bitmap_!=null)
					{
						button_.Width = Bitmap_.Width;
						button_.Height = Bitmap_.Height/4;
					}

					button_.Left = buttonO.Left-button_.Width;
					button_.Top = 0;
				}
			}
		}

		/// <summary>
		/// Detaches the buttons from the form; the fields keep their references until the next
		/// addButtons replaces them.
		/// </summary>
		private void removeButtons()
		{
			base.Controls.Remove(buttonIco);
			base.Controls.Remove(buttonX);
			base.Controls.Remove(buttonO);
			base.Controls.Remove(buttonOo);
			base.Controls.Remove(button_);
		}
		/// <summary>
		/// Each tick recomputes geometry from the screen pointer plus the offsets saved by
		/// OnMouseDown. The switch is on resizing-1, so case 0 handles mode 1 and case 9 handles
		/// mode 10. Width and height are applied separately, and only when not below MinimumSize,
		/// so one axis can keep following while the other stops.
		/// </summary>
		private void doResize(object sender, EventArgs e)
		{
			if ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
			{
				resizeTimer.Stop();
				resizing = 0;
				return;
			}
			switch ( resizing - 1 )    
			{
				case 0: // BL
				{
						int t = Control.MousePosition.X - dx;
						int r = Control.MousePosition.Y + dy;

						int newWidth = ox - t;
						int	newHeight = r - Top;

						if (newWidth >= MinimumSize.Width)
						{
							Left = t;
							Width = newWidth;
						}
						if (newHeight >= MinimumSize.Height)
						{
							Height = newHeight;
						}

						locateButtons();
						Invalidate();
				}break;
				case 1: // B
				{
						int r = Control.MousePosition.Y + dy;

						int	newHeight = r - Top;
						if (newHeight >= MinimumSize.Height)
						{
							Height = newHeight;
						}

						locateButtons();
						Invalidate();
				}break;
				case 2: //BR
				{
						int a = Control.MousePosition.X + dx;
						int r = Control.MousePosition.Y + dy;

						int newWidth = a - ox;
						int	newHeight = r - Top;

						if (newWidth >= MinimumSize.Width)
						{
							Width = newWidth;
						}
						if (newHeight >= MinimumSize.Height)
						{
							Height = newHeight;
						}

						locateButtons();
						Invalidate();
				}break;
				case 3: // L
				{
						int t = Control.MousePosition.X - dx;

						int newWidth = ox - t;

						if (newWidth >= MinimumSize.Width)
						{
							Left = t;
							Width = newWidth;
						}

						locateButtons();
						Invalidate();
				}break;
				case 4:
				{
					// do nothing
				}break;
				// With Left 100, Width 400 and a press at e.X=398, dx=2 and ox=100; a pointer at
				// screen X 550 gives a=552 and a width of 452.
				case 5: // R
				{
					int a = Control.MousePosition.X + dx;
					int newWidth = a - ox;

					if (newWidth >= MinimumSize.Width)
					{
						Width = newWidth;
					}

					locateButtons();
					Invalidate();
				}break;
				// Both Left and Top move so that the saved right and bottom edges in ox and oy
				// stay put.
				case 6: //UL
				{
						int t = Control.MousePosition.X - dx;
						int r = Control.MousePosition.Y - dy;

						int newWidth = ox - t;
						int	newHeight = oy - r;

						if (newWidth >= MinimumSize.Width)
						{
							Left = t;
							Width = newWidth;
						}
						if (newHeight >= MinimumSize.Height)
						{
							Top = r;
							Height = newHeight;
						}

						locateButtons();
						Invalidate();
				}break;
				case 7: // U
				{
						int r = Control.MousePosition.Y - dy;

						int	newHeight = oy - r;
						if (newHeight >= MinimumSize.Height)
						{
							Top = r;
							Height = newHeight;
						}

						locateButtons();
						Invalidate();
				}break;
				case 8: //UR
				{
					int a = Control.MousePosition.X + dx;
					int r = Control.MousePosition.Y - dy;

					int newWidth = a - ox;
					int	newHeight = oy - r;

					if (newWidth >= MinimumSize.Width)
					{
						Width = newWidth;
					}
					if (newHeight >= MinimumSize.Height)
					{
						Top = r;
						Height = newHeight;
					}

					locateButtons();
					Invalidate();
				}break;
				// Keeping the press offset leaves the same point of the form under the pointer;
				// the size is unchanged, so no relayout follows.
				case 9: //move
				{
					Left = Control.MousePosition.X - dx;
					Top = Control.MousePosition.Y - dy;
				}break;
			}
		}
		private void __Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// Maximize and restore swap visibility in the same slot, so only one of them shows at a
		/// time.
		/// </summary>
		private void O_Click(object sender, EventArgs e)
		{
			buttonO.Visible = false;
			buttonOo.Visible = true;
			WindowState = FormWindowState.Maximized;
		}

		private void oo_Click(object sender, EventArgs e)
		{
			buttonO.Visible = true;
			buttonOo.Visible = false;
			WindowState = FormWindowState.Normal;
		}

		private void X_Click(object sender, EventArgs e)
		{
			Close();
		}

		// Hide Control.Controls property to provide access to the clientPanel's Controls
		public new Control.ControlCollection  Controls
		{
			// Outside design mode, child controls go into clientPanel, which must already exist;
			// the ClientSize or SkinEnabled setter creates it.
			get
			{
				return (DesignMode) ? base.Controls : clientPanel.Controls ;
			}
		}

		public bool  SkinEnabled
		{
			get
			{
				return skinEnabled;
			}
			set
			{
				// Acts only on a real change of value.
				if (skinEnabled != value)
				{
					skinEnabled = value;
					if (!DesignMode)
						{
							initClientPanel();

							if (value)
							{   // turn ON NoBorderClientPanel

								// remapWH must run before the resize below, and FormBorderStyle is
								// saved before being set to None so that switching off can restore
								// it.
								remapWH();

								borderStyle = FormBorderStyle;
								//
								// Size the Form
								//
								int iw = base.ClientSize.Width;
								// The old client size goes to the panel: a 300x200 client with
								// w4=w6=4, h7=30 and h1=4 gives a 308x234 borderless form with the
								// panel at (4,30), sized 300x200.
								int ih = base.ClientSize.Height;
								//
								// Position the clientPanel
								//
								FormBorderStyle = FormBorderStyle.None;
								Width = iw + w4 + w6;
								Height = ih + h1 + h7;
								clientPanel.Left = w4;
								clientPanel.Top = h7;
								clientPanel.Width = base.ClientSize.Width - (w4 + w6);
								clientPanel.Height = base.ClientSize.Height - (h1 + h7);
								addButtons();
							}
							else
							{	// turn OFF NoBorderClientPanel
								// The form size stays as it is; only the border style, the panel
								// placement and the buttons are reverted.
								FormBorderStyle = borderStyle;
 								clientPanel.Left = 0;
								clientPanel.Top = 0;
								clientPanel.Size = base.ClientSize;
								removeButtons();
							}
						}
				}
			}
		}

		// Use client size of clientPanel - when clientPanel attached that is _not_ the same as Form client size
		public new Size ClientSize
		{
			get
			{
				// Outside design mode this reports the panel's size, which is the area inside the
				// painted frame, not the whole form.
				return (DesignMode) ? base.ClientSize : clientPanel.Size ;
			}
			set
			{
				if (DesignMode)
				{
					base.ClientSize = value;
				}
				else
				{
					// Sets the form and the panel to the same size, creating the panel first if
					// needed.
					initClientPanel();
					base.ClientSize = value;
					clientPanel.Size = value;
				}
			}
		}

		public Bitmap Bitmap1
		{
			get
			{
				return bitmap1;
			}
			set
			{
				// Stores a copy made with new Bitmap(value), so later changes to the caller's
				// image do not reach the frame; null clears the piece. Thicknesses are measured
				// only when the skin is switched on, so pieces set afterwards keep the old w and h
				// values.
				if (value!=null)
					bitmap1 = new Bitmap(value);
				else
					bitmap1 = null;
			}
		}
		public Bitmap Bitmap2
		{
			get
			{
				return bitmap2;
			}
			set
			{
				if (value!=null)
					bitmap2 = new Bitmap(value);
				else
					bitmap2 = null;
			}
		}
		public Bitmap Bitmap3
		{
			get
			{
				return bitmap3;
			}
			set
			{
				if (value!=null)
					bitmap3 = new Bitmap(value);
				else
					bitmap3 = null;
			}
		}
		public Bitmap Bitmap4
		{
			get
			{
				return bitmap4;
			}
			set
			{
				if (value!=null)
					bitmap4 = new Bitmap(value);
				else
					bitmap4 = null;
			}
		}
		public Bitmap Bitmap5
		{
			get
			{
				return bitmap5;
			}
			set
			{
				if (value!=null)
					bitmap5 = new Bitmap(value);
				else
					bitmap5 = null;
			}
		}
		public Bitmap Bitmap6
		{
			get
			{
				return bitmap6;
			}
			set
			{
				if (value!=null)
					bitmap6 = new Bitmap(value);
				else
					bitmap6 = null;
			}
		}
		public Bitmap Bitmap7
		{
			get
			{
				return bitmap7;
			}
			set
			{
				if (value!=null)
					bitmap7 = new Bitmap(value);
				else
					bitmap7 = null;
			}
		}
		public Bitmap Bitmap8
		{
			get
			{
				return bitmap8;
			}
			set
			{
				if (value!=null)
					bitmap8 = new Bitmap(value);
				else
					bitmap8 = null;
			}
		}
		public Bitmap Bitmap9
		{
			get
			{
				return bitmap9;
			}
			set
			{
				if (value!=null)
					bitmap9 = new Bitmap(value);
				else
					bitmap9 = null;
			}
		}
		public Bitmap BitmapIco
		{
			get
			{
				return ico;
			}
			set
			{
				// Button bitmaps are copied the same way; addButtons gives them to the buttons and
				// locateButtons reads their sizes.
				if (value!=null)
					ico = new Bitmap(value);
				else
					ico = null;
			}
		}
		public Bitmap BitmapX
		{
			get
			{
				return closeBitmap;
			}
			set
			{
				if (value!=null)
					closeBitmap = new Bitmap(value);
				else
					closeBitmap = null;
			}
		}
		public Bitmap BitmapO
		{
			get
			{
				return maximizeBitmap;
			}
			set
			{
				if (value!=null)
					maximizeBitmap = new Bitmap(value);
				else
					maximizeBitmap = null;
			}
		}
		public Bitmap Bitmapoo
		{
			get
			{
				return restoreBitmap;
			}
			set
			{
				if (value!=null)
					restoreBitmap = new Bitmap(value);
				else
					restoreBitmap = null;
			}
		}
		public Bitmap Bitmap_
		{
			get
			{
				return minimizeBitmap;
			}
			set
			{
				if (value!=null)
					minimizeBitmap = new Bitmap(value);
				else
					minimizeBitmap = null;
			}
		}
		public Font CaptionFont
		{
			get
			{
				return captionFont;
			}
			set
			{
				// Keeps its own Font built from value with the same style, as the constructor does
				// from the form's Font.
				captionFont = new Font(value,value.Style);
			}
		}
	}
}
