// Stand-in for the commercial DevComponents.WinUI BubbleBar, written from its callers
// (Galtevik's Form1.Designer.cs, form1.cs, form1_events.cs). Not the vendor's code.
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.WinUI
{
	/// <summary>A button on a BubbleBarTab. Shows Images[ImageIndex] of the bar (or Image), and
	/// ImagesLarge[ImageIndexLarge] (or ImageLarge) while the mouse is over it.</summary>
	public class BubbleButton : Component
	{
		private Image image;
		private Image imageLarge;
		private int imageIndex = -1;
		private int imageIndexLarge = -1;
		private bool enabled = true;

		public event ClickEventHandler Click;

		internal BubbleBarTab Parent { get; set; }

		public string Name { get; set; } = "";
		public string TooltipText { get; set; } = "";

		public Image Image { get { return image; } set { image = value; OnChanged(); } }
		public Image ImageLarge { get { return imageLarge; } set { imageLarge = value; OnChanged(); } }

		[DefaultValue(-1)]
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; OnChanged(); } }

		[DefaultValue(-1)]
		public int ImageIndexLarge { get { return imageIndexLarge; } set { imageIndexLarge = value; OnChanged(); } }

		/// <summary>A disabled button is drawn greyed and does not raise Click.</summary>
		[DefaultValue(true)]
		public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }

		// The sender is the button.
		internal void RaiseClick()
		{
			if (enabled)
				Click?.Invoke(this, new ClickEventArgs());
		}

		private void OnChanged()
		{
			Parent?.OnChanged();
		}
	}
}
