// Stand-in for the commercial DevComponents.WinUI BubbleBar, written from its callers
// (Galtevik's Form1.Designer.cs, form1.cs, form1_events.cs). Not the vendor's code.
using System.Collections.ObjectModel;

namespace DevComponents.WinUI
{
	/// <summary>The tabs of a BubbleBar (BubbleBar.Tabs).</summary>
	public class BubbleBarTabCollection : Collection<BubbleBarTab>
	{
		private readonly BubbleBar owner;

		internal BubbleBarTabCollection(BubbleBar owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem(int index, BubbleBarTab item)
		{
			base.InsertItem(index, item);
			item.Parent = owner;
			owner.OnTabsChanged();
		}
	}

	/// <summary>The buttons of a BubbleBarTab (BubbleBarTab.Buttons).</summary>
	public class BubbleButtonCollection : Collection<BubbleButton>
	{
		private readonly BubbleBarTab owner;

		internal BubbleButtonCollection(BubbleBarTab owner)
		{
			this.owner = owner;
		}

		public void AddRange(BubbleButton[] buttons)
		{
			foreach (BubbleButton button in buttons)
				Add(button);
		}

		protected override void InsertItem(int index, BubbleButton item)
		{
			base.InsertItem(index, item);
			item.Parent = owner;
			owner.OnChanged();
		}
	}
}
