// Stand-in for the commercial DevComponents.WinUI BubbleBar, written from its callers
// (Galtevik's Form1.Designer.cs, form1.cs, form1_events.cs). Not the vendor's code.
using System;
using System.Drawing;

namespace DevComponents.WinUI
{
	public delegate void ClickEventHandler(object sender, ClickEventArgs e);

	public class ClickEventArgs : EventArgs
	{
	}

	public enum eBubbleButtonAlignment
	{
		Top,
		Bottom
	}

	public enum eStyleBorderType
	{
		None,
		Solid
	}

	public enum eTabItemColor
	{
		Default,
		Blue
	}

	/// <summary>Border and padding of the area behind the buttons (BubbleBar.ButtonBackAreaStyle).</summary>
	public class ButtonBackAreaStyle
	{
		internal event EventHandler Changed;

		private eStyleBorderType borderTop, borderBottom, borderLeft, borderRight;
		private int borderTopWidth, borderBottomWidth, borderLeftWidth, borderRightWidth;
		private int paddingTop, paddingBottom, paddingLeft, paddingRight;

		public eStyleBorderType BorderTop { get { return borderTop; } set { borderTop = value; OnChanged(); } }
		public eStyleBorderType BorderBottom { get { return borderBottom; } set { borderBottom = value; OnChanged(); } }
		public eStyleBorderType BorderLeft { get { return borderLeft; } set { borderLeft = value; OnChanged(); } }
		public eStyleBorderType BorderRight { get { return borderRight; } set { borderRight = value; OnChanged(); } }
		public int BorderTopWidth { get { return borderTopWidth; } set { borderTopWidth = value; OnChanged(); } }
		public int BorderBottomWidth { get { return borderBottomWidth; } set { borderBottomWidth = value; OnChanged(); } }
		public int BorderLeftWidth { get { return borderLeftWidth; } set { borderLeftWidth = value; OnChanged(); } }
		public int BorderRightWidth { get { return borderRightWidth; } set { borderRightWidth = value; OnChanged(); } }
		public int PaddingTop { get { return paddingTop; } set { paddingTop = value; OnChanged(); } }
		public int PaddingBottom { get { return paddingBottom; } set { paddingBottom = value; OnChanged(); } }
		public int PaddingLeft { get { return paddingLeft; } set { paddingLeft = value; OnChanged(); } }
		public int PaddingRight { get { return paddingRight; } set { paddingRight = value; OnChanged(); } }

		// Width actually drawn on each side (0 when the border type is None).
		internal int Top { get { return borderTop == eStyleBorderType.None ? 0 : borderTopWidth; } }
		internal int Bottom { get { return borderBottom == eStyleBorderType.None ? 0 : borderBottomWidth; } }
		internal int Left { get { return borderLeft == eStyleBorderType.None ? 0 : borderLeftWidth; } }
		internal int Right { get { return borderRight == eStyleBorderType.None ? 0 : borderRightWidth; } }

		private void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>Colours of a tab (BubbleBar.MouseOverTabColors, SelectedTabColors). Tabs are not drawn; the values are only held.</summary>
	public class TabColors
	{
		public Color BorderColor { get; set; } = Color.Empty;
	}
}
