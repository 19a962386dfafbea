// Stand-in for the commercial DevComponents.WinUI BubbleBar, written from its callers
// (Galtevik's Form1.Designer.cs, form1.cs, form1_events.cs). Not the vendor's code.
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.WinUI
{
	/// <summary>One page of buttons of a BubbleBar; its colours paint the area behind the buttons.</summary>
	public class BubbleBarTab : Component
	{
		private Color backColor = Color.FromArgb(221, 230, 247);
		private Color backColor2 = Color.FromArgb(138, 168, 228);
		private Color darkBorderColor = Color.FromArgb(190, 105, 105, 105);
		private Color lightBorderColor = Color.FromArgb(128, 255, 255, 255);

		public BubbleBarTab()
		{
			Buttons = new BubbleButtonCollection(this);
		}

		public BubbleBarTab(IContainer container) : this()
		{
			container.Add(this);
		}

		internal BubbleBar Parent { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BubbleButtonCollection Buttons { get; }

		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
		public Color DarkBorderColor { get { return darkBorderColor; } set { darkBorderColor = value; OnChanged(); } }
		public Color LightBorderColor { get { return lightBorderColor; } set { lightBorderColor = value; OnChanged(); } }

		public string Name { get; set; } = "";
		public string Text { get; set; } = "";
		public Color TextColor { get; set; } = Color.Black;
		public eTabItemColor PredefinedColor { get; set; } = eTabItemColor.Default;

		internal void OnChanged()
		{
			Parent?.OnTabChanged(this);
		}
	}
}
