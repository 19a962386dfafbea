// Stand-in for the commercial DevComponents.WinUI BubbleBar, written from its callers
// (Galtevik's Form1.2.cs, form1.cs, form1_events.cs). Not the vendor's code.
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

		protected override void SetItem(int index, BubbleBarTab item)
		{
			this[index].Parent = null;
			base.SetItem(index, item);
			item.Parent = owner;
			owner.OnTabsChanged();
		}

		protected override void RemoveItem(int index)
		{
			this[index].Parent = null;
			base.RemoveItem(index);
			owner.OnTabsChanged();
		}

		protected override void ClearItems()
		{
			foreach (BubbleBarTab tab in this)
				tab.Parent = null;
			base.ClearItems();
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

		protected override void SetItem(int index, BubbleButton item)
		{
			this[index].Parent = null;
			base.SetItem(index, item);
			item.Parent = owner;
			owner.OnChanged();
		}

		protected override void RemoveItem(int index)
		{
			this[index].Parent = null;
			base.RemoveItem(index);
			owner.OnChanged();
		}

		protected override void ClearItems()
		{
			foreach (BubbleButton button in this)
				button.Parent = null;
			base.ClearItems();
			owner.OnChanged();
		}
	}
}
