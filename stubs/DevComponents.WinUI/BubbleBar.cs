// Stand-in for the commercial DevComponents.WinUI BubbleBar, written from its callers
// (Galtevik's Form1.Designer.cs, form1.cs, form1_events.cs). Not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DevComponents.WinUI
{
	/// <summary>
	/// A row of image buttons on a gradient strip (the selected tab). The button under the mouse
	/// is drawn larger and its TooltipText is shown; clicking it raises its Click event.
	/// Tabs themselves are never drawn here.
	/// </summary>
	public class BubbleBar : Control, ISupportInitialize
	{
		private const int Spacing = 4;

		private readonly ToolTip toolTip = new ToolTip();
		private BubbleBarTab selectedTab;
		private ImageList images;
		private ImageList imagesLarge;
		private Size imageSizeNormal = new Size(24, 24);
		private bool antiAlias = true;
		private bool initializing;
		private BubbleButton hotButton;      // under the mouse
		private BubbleButton pressedButton;  // left button went down on it
		private Color tooltipTextColor = SystemColors.InfoText;

		public BubbleBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			Tabs = new BubbleBarTabCollection(this);
			ButtonBackAreaStyle = new ButtonBackAreaStyle();
			ButtonBackAreaStyle.Changed += delegate { Invalidate(); };
			MouseOverTabColors = new TabColors();
			SelectedTabColors = new TabColors();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BubbleBarTabCollection Tabs { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonBackAreaStyle ButtonBackAreaStyle { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TabColors MouseOverTabColors { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TabColors SelectedTabColors { get; }

		public BubbleBarTab SelectedTab
		{
			get { return selectedTab; }
			set { selectedTab = value; SetHotButton(null); Invalidate(); }
		}

		/// <summary>Held only; the buttons are drawn at the bottom, as Galtevik sets it.</summary>
		public eBubbleButtonAlignment Alignment { get; set; }
		public bool AntiAlias { get { return antiAlias; } set { antiAlias = value; Invalidate(); } }
		public ImageList Images { get { return images; } set { images = value; Invalidate(); } }
		public ImageList ImagesLarge { get { return imagesLarge; } set { imagesLarge = value; Invalidate(); } }
		public Size ImageSizeNormal { get { return imageSizeNormal; } set { imageSizeNormal = value; Invalidate(); } }

		/// <summary>Tabs are not drawn by this stand-in; the value is only held.</summary>
		public bool TabsVisible { get; set; } = true;

		/// <summary>Held only; the tooltip is an ordinary System.Windows.Forms.ToolTip.</summary>
		public Color TooltipOutlineColor { get; set; } = Color.Black;

		public Color TooltipTextColor
		{
			get { return tooltipTextColor; }
			set { tooltipTextColor = value; toolTip.ForeColor = value; }
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			Invalidate();
		}

		internal void OnTabsChanged()
		{
			SetHotButton(null);
			Invalidate();
		}

		internal void OnTabChanged(BubbleBarTab tab)
		{
			if (tab == selectedTab)
				Invalidate();
		}

		// The hot button is drawn large unless it is disabled.
		private bool IsLarge(BubbleButton button)
		{
			return button == hotButton && button.Enabled;
		}

		/// <summary>Rectangles of the buttons of the selected tab, and of the strip behind them.</summary>
		private Rectangle[] ComputeLayout(out Rectangle area)
		{
			ButtonBackAreaStyle st = ButtonBackAreaStyle;
			BubbleButtonCollection buttons = selectedTab != null ? selectedTab.Buttons : null;
			int count = buttons != null ? buttons.Count : 0;
			Rectangle[] rects = new Rectangle[count];
			Size large = imagesLarge.ImageSize;

			int rowWidth = 0;
			for (int i = 0; i < count; i++)
				rowWidth += (IsLarge(buttons[i]) ? large.Width : imageSizeNormal.Width) + (i > 0 ? Spacing : 0);

			int areaWidth = rowWidth + st.Left + st.PaddingLeft + st.PaddingRight + st.Right;
			int areaHeight = imageSizeNormal.Height + st.Top + st.PaddingTop + st.PaddingBottom + st.Bottom;
			area = new Rectangle((Width - areaWidth) / 2, Height - areaHeight, areaWidth, areaHeight);

			int x = area.X + st.Left + st.PaddingLeft;
			int baseBottom = area.Bottom - st.Bottom - st.PaddingBottom;
			for (int i = 0; i < count; i++)
			{
				Size size = IsLarge(buttons[i]) ? large : imageSizeNormal;
				rects[i] = new Rectangle(x, baseBottom - size.Height, size.Width, size.Height);
				x += size.Width + Spacing;
			}
			return rects;
		}

		private BubbleButton HitTest(Point p)
		{
			Rectangle area;
			Rectangle[] rects = ComputeLayout(out area);
			for (int i = 0; i < rects.Length; i++)
			{
				// Each button owns half of the gap on either side and the full height of the bar,
				// so the hot button does not flicker while the row is laid out again.
				Rectangle slot = Rectangle.FromLTRB(rects[i].Left - Spacing / 2, 0, rects[i].Right + Spacing - Spacing / 2, Height);
				if (slot.Contains(p) && (area.Contains(p) || rects[i].Contains(p)))
					return selectedTab.Buttons[i];
			}
			return null;
		}

		private void SetHotButton(BubbleButton button)
		{
			if (button == hotButton)
				return;
			hotButton = button;
			if (button != null && !string.IsNullOrEmpty(button.TooltipText))
			{
				Rectangle area;
				Rectangle[] rects = ComputeLayout(out area);
				int i = selectedTab.Buttons.IndexOf(button);
				toolTip.Show(button.TooltipText, this, rects[i].Left, Math.Min(rects[i].Top, area.Top) - 22);
			}
			else if (IsHandleCreated)
			{
				toolTip.Hide(this);
			}
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			SetHotButton(HitTest(e.Location));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			SetHotButton(null);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			BubbleButton button = HitTest(e.Location);
			SetHotButton(button);
			pressedButton = button != null && button.Enabled ? button : null;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left)
				return;
			BubbleButton pressed = pressedButton;
			pressedButton = null;
			Invalidate();
			if (pressed != null && pressed == HitTest(e.Location))
				pressed.RaiseClick();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (initializing || selectedTab == null)
				return;
			Graphics g = e.Graphics;
			g.SmoothingMode = antiAlias ? SmoothingMode.AntiAlias : SmoothingMode.Default;
			g.InterpolationMode = antiAlias ? InterpolationMode.HighQualityBicubic : InterpolationMode.Default;

			Rectangle area;
			Rectangle[] rects = ComputeLayout(out area);
			PaintArea(g, area);
			for (int i = 0; i < rects.Length; i++)
				PaintButton(g, selectedTab.Buttons[i], rects[i]);
		}

		private void PaintArea(Graphics g, Rectangle area)
		{
			if (area.Width <= 0 || area.Height <= 0)
				return;
			using (LinearGradientBrush brush = new LinearGradientBrush(area, selectedTab.BackColor, selectedTab.BackColor2, LinearGradientMode.Vertical))
				g.FillRectangle(brush, area);

			ButtonBackAreaStyle st = ButtonBackAreaStyle;
			using (SolidBrush dark = new SolidBrush(selectedTab.DarkBorderColor))
			{
				g.FillRectangle(dark, area.X, area.Y, area.Width, st.Top);
				g.FillRectangle(dark, area.X, area.Bottom - st.Bottom, area.Width, st.Bottom);
				g.FillRectangle(dark, area.X, area.Y, st.Left, area.Height);
				g.FillRectangle(dark, area.Right - st.Right, area.Y, st.Right, area.Height);
			}
			using (Pen light = new Pen(selectedTab.LightBorderColor))
				g.DrawLine(light, area.X + st.Left, area.Y + st.Top, area.Right - st.Right - 1, area.Y + st.Top);
		}

		private void PaintButton(Graphics g, BubbleButton button, Rectangle rect)
		{
			bool large = IsLarge(button);
			bool fromList;
			Image image = large ? LargeImage(button, out fromList) : NormalImage(button, out fromList);
			if (image == null)
				return;
			try
			{
				if (button == pressedButton)
					rect.Offset(1, 1);
				if (button.Enabled)
				{
					g.DrawImage(image, rect);
					return;
				}
				using (ImageAttributes attributes = new ImageAttributes())
				{
					float third = 1f / 3f;
					attributes.SetColorMatrix(new ColorMatrix(new float[][] {
						new float[] { third, third, third, 0, 0 },
						new float[] { third, third, third, 0, 0 },
						new float[] { third, third, third, 0, 0 },
						new float[] { 0, 0, 0, 0.5f, 0 },
						new float[] { 0.2f, 0.2f, 0.2f, 0, 1 } }));
					g.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
				}
			}
			finally
			{
				// ImageList hands out a new copy on each read.
				if (fromList)
					image.Dispose();
			}
		}

		private Image NormalImage(BubbleButton button, out bool fromList)
		{
			fromList = images != null && button.ImageIndex >= 0 && button.ImageIndex < images.Images.Count;
			return fromList ? images.Images[button.ImageIndex] : button.Image;
		}

		private Image LargeImage(BubbleButton button, out bool fromList)
		{
			fromList = imagesLarge != null && button.ImageIndexLarge >= 0 && button.ImageIndexLarge < imagesLarge.Images.Count;
			if (fromList)
				return imagesLarge.Images[button.ImageIndexLarge];
			if (button.ImageLarge != null)
				return button.ImageLarge;
			return NormalImage(button, out fromList);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
