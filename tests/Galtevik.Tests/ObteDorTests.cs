/*
 * xUnit tests that put obteDor WinForms controls on a shown form and check how they behave:
 * directory trees tracking file system changes, a multiselect tree reacting to Ctrl and Shift, a
 * skinned form laying out its frame, and a bitmap button's hover timer. The small nested
 * subclasses exist to reach protected members from the tests. Checks that wait on file watcher
 * events go through WaitFor, which pumps window messages until the tree catches up or five seconds
 * pass.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using obteDor;
using Xunit;

namespace Galtevik.Tests
{
	public class ObteDorTests
	{
		/// <summary>
		/// Raises key events directly so a test can hold Ctrl or Shift without real input, and
		/// keeps the Graphics passed to the after-paint hook for a later check.
		/// </summary>
		class KeyTree : MultiselectTreeView
		{
			public void Down(Keys k) { OnKeyDown(new KeyEventArgs(k)); }
			public void Up(Keys k) { OnKeyUp(new KeyEventArgs(k)); }
			public Graphics painted;
			protected override void OnAfterPaint(AfterPaintEventArg e) { painted = e.graphics; }
		}

		/// <summary>
		/// Calls the Created handler directly, so a test can report a file that never exists on
		/// disk.
		/// </summary>
		class WatchedTree : DirectoryTreeView
		{
			public void Created(string dir, string name) { doFileCreated(this, new FileSystemEventArgs(WatcherChangeTypes.Created, dir, name)); }
		}

		/// <summary>
		/// Exposes the protected hover timer and fakes a mouse move at (1,1) with no button
		/// pressed.
		/// </summary>
		class HoverButton : BitmapButton
		{
			public System.Windows.Forms.Timer Timer { get { return timer; } }
			public void Move() { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0)); }
		}

		// rename(2), as other programs rename; Mono's File.Move links and unlinks a file
		[DllImport("libc")]
		static extern int rename(string from, string to);

		/// <summary>
		/// Checks again after the deadline, so a condition that turns true on the last pass still
		/// succeeds; otherwise it returns false and the assert message names the step.
		/// </summary>
		static bool WaitFor(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(5);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return done();
		}

		/// <summary>
		/// Searches only the given level, not descendants, and compares paths exactly. The typed
		/// foreach casts each node, so a node that is not a DTVNode throws.
		/// </summary>
		static DTVNode Find(TreeNodeCollection nodes, string path)
		{
			foreach (DTVNode n in nodes)
				if (n.path == path)
					return n;
			return null;
		}

		static string NewFolder()
		{
			// The "N" format gives 32 hex digits with no hyphens, so each test gets its own
			// folder.
			string dir = Path.Combine(Path.GetTempPath(), "obteDor-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void DirectoryTreeViewFollowsCreateRenameDelete()
		{
			string dir = NewFolder();
			string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt"), c = Path.Combine(dir, "c.txt");
			string d = Path.Combine(dir, "d"), e = Path.Combine(dir, "e"), f = Path.Combine(dir, "f"), fe = Path.Combine(f, "e");
			Directory.CreateDirectory(d);
			Directory.CreateDirectory(f);
			File.WriteAllText(Path.Combine(d, "x.txt"), "x");
			// The leading dot marks the file as hidden, and the tree must leave it out.
			File.WriteAllText(Path.Combine(dir, ".c.txt"), "c");
			Form form = new Form();
			WatchedTree tree = new WatchedTree();
			form.Controls.Add(tree);
			form.Show();
			try
			{
				tree.Root = dir;
				Assert.NotNull(Find(tree.Nodes, d));
				Assert.Null(Find(tree.Nodes, Path.Combine(dir, ".c.txt")));

				File.WriteAllText(a, "a");
				Assert.True(WaitFor(() => Find(tree.Nodes, a) != null), "created file");

				rename(a, b);
				Assert.True(WaitFor(() => Find(tree.Nodes, a) == null && Find(tree.Nodes, b) != null), "renamed file");
				Assert.Equal("b.txt", Find(tree.Nodes, b).Text);
				// A rename from hidden to shown must add a node, and renaming it back must remove
				// it again.
				rename(Path.Combine(dir, ".c.txt"), c);
				Assert.True(WaitFor(() => Find(tree.Nodes, c) != null), "hidden file renamed to a shown one");
				rename(c, Path.Combine(dir, ".c.txt"));
				Assert.True(WaitFor(() => Find(tree.Nodes, c) == null && Find(tree.Nodes, Path.Combine(dir, ".c.txt")) == null), "file renamed to a hidden one");

				Directory.Move(d, e);
				Assert.True(WaitFor(() => Find(tree.Nodes, e) != null), "renamed folder");
				Assert.NotNull(Find(Find(tree.Nodes, e).Nodes, Path.Combine(e, "x.txt")));
				// The node must leave the top level and appear among f's children.
				Directory.Move(e, fe);
				Assert.True(WaitFor(() => Find(tree.Nodes, e) == null && Find(Find(tree.Nodes, f).Nodes, fe) != null), "folder moved into another");

				// a file gone before its Created handler runs; a folder gone before it is expanded
				tree.Created(dir, "gone.tmp");
				Assert.Null(Find(tree.Nodes, Path.Combine(dir, "gone.tmp")));
				// The node is taken before the folder is deleted, so Expand runs on a path that no
				// longer exists.
				DTVNode fNode = Find(tree.Nodes, f);
				Directory.Delete(f, true);
				fNode.Expand();
				Assert.True(WaitFor(() => Find(tree.Nodes, f) == null), "deleted folder");

				File.Delete(b);
				Assert.True(WaitFor(() => Find(tree.Nodes, b) == null), "deleted file");

				// Deletes and recreates the root at the same path, then sets Root again; watching
				// must resume for the new folder.
				Directory.Delete(dir, true);
				Directory.CreateDirectory(dir);
				tree.Root = dir;
				File.WriteAllText(a, "a");
				Assert.True(WaitFor(() => Find(tree.Nodes, a) != null), "created after the folder came back at the same path");
			}
			finally
			{
				form.Dispose();
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void MultiDirectoryTreeViewFollowsRoot1AndRoot2()
		{
			string[] dirs = { NewFolder(), NewFolder(), NewFolder() };
			Form form = new Form();
			MultiDirectoryTreeView tree = new MultiDirectoryTreeView();
			form.Controls.Add(tree);
			form.Show();
			try
			{
				tree.Root = dirs[0];
				tree.Root1 = dirs[1];
				tree.Root2 = dirs[2];
				// All three roots feed one top-level Nodes collection, so each new file is looked
				// up there.
				foreach (string d in dirs)
				{
					string f = Path.Combine(d, "new.txt");
					File.WriteAllText(f, "n");
					Assert.True(WaitFor(() => Find(tree.Nodes, f) != null), f);
				}
			}
			finally
			{
				form.Dispose();
				foreach (string d in dirs)
					Directory.Delete(d, true);
			}
		}

		[Fact]
		public void MultiselectWithCtrlAndShift()
		{
			Form form = new Form();
			KeyTree tree = new KeyTree();
			form.Controls.Add(tree);
			form.Show();
			TreeNode a = tree.Nodes.Add("a"), b = tree.Nodes.Add("b"), c = tree.Nodes.Add("c"), d = tree.Nodes.Add("d");

			tree.SelectedNode = a;
			// Passes both the key code and the modifier flag.
			tree.Down(Keys.ControlKey | Keys.Control);
			tree.SelectedNode = c;
			// With Ctrl held, nodes are kept in the order they were picked, and picking c again
			// removes it.
			tree.SelectedNode = b;
			Assert.Equal(new[] { a, c, b }, tree.SelectedNodes);
			tree.SelectedNode = c;
			Assert.Equal(new[] { a, b }, tree.SelectedNodes);
			tree.Up(Keys.ControlKey);

			// With no modifier held, a new selection replaces the old one.
			tree.SelectedNode = d;
			Assert.Equal(new[] { d }, tree.SelectedNodes);
			tree.Down(Keys.ShiftKey | Keys.Shift);
			// With Shift held, the expected result is only d and b, without c between them.
			tree.SelectedNode = b;
			Assert.Equal(new[] { d, b }, tree.SelectedNodes);
			tree.Up(Keys.ShiftKey);

			tree.SelectedNode = a;
			Assert.Equal(new[] { a }, tree.SelectedNodes);

			tree.Refresh();
			Assert.NotNull(tree.painted);
			// A disposed Graphics throws ArgumentException on Clip, so this shows the paint
			// Graphics was released.
			Assert.Throws<ArgumentException>(() => tree.painted.Clip);   // released after the after-paint
			form.Dispose();
		}

		[Fact]
		public void SkinFramesTheClientArea()
		{
			SkinableForm form = new SkinableForm();
			form.FormBorderStyle = FormBorderStyle.Sizable;
			form.ClientSize = new Size(300, 200);
			form.Bitmap1 = form.Bitmap2 = form.Bitmap3 = new Bitmap(9, 8);
			form.Bitmap4 = new Bitmap(5, 20);
			form.Bitmap5 = new Bitmap(4, 4);
			form.Bitmap6 = new Bitmap(7, 20);
			form.Bitmap7 = form.Bitmap8 = form.Bitmap9 = new Bitmap(9, 24);
			form.BitmapIco = form.BitmapX = form.BitmapO = form.Bitmapoo = form.Bitmap_ = new Bitmap(16, 64);
			// The Controls owner is the inner panel whose bounds are checked, not the form itself.
			Control panel = form.Controls.Owner;
			form.Show();
			try
			{
				form.SkinEnabled = true;
				Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
				Assert.Equal(new Rectangle(5, 12, 300, 200), panel.Bounds);
				// 312 = 5 + 300 + 7, which matches the widths of Bitmap4 and Bitmap6 on either
				// side of the unchanged 300-wide panel.
				Assert.Equal(new Size(312, 216), ((Form)form).ClientSize);

				form.SkinEnabled = false;
				Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
				// Turning the skin off puts back the border style and the panel fills the client
				// area again.
				Assert.Equal(new Rectangle(Point.Empty, ((Form)form).ClientSize), panel.Bounds);
			}
			finally
			{
				form.Dispose();
			}
			// Turning the skin on with no bitmaps set must not throw.
			using (SkinableForm bare = new SkinableForm())
			{
				bare.SkinEnabled = true;   // no bitmaps for the title buttons
				Assert.Equal(FormBorderStyle.None, bare.FormBorderStyle);
			}
		}

		[Fact]
		public void BitmapButtonHoverStopsWhenDisposed()
		{
			Form form = new Form();
			HoverButton button = new HoverButton();
			button.Picture = new Bitmap(16, 64);
			// Keeps the bitmap so that it can be checked after the button is disposed.
			Bitmap picture = button.Picture;
			form.Controls.Add(button);
			form.Show();
			button.Move();
			Assert.True(button.Timer.Enabled);
			form.Dispose();
			Assert.True(WaitFor(() => !button.Timer.Enabled), "hover timer stopped");
			// Width throws once the bitmap is disposed, showing that disposing the button also
			// disposed its picture.
			Assert.Throws<ArgumentException>(() => picture.Width);
		}
	}
}
