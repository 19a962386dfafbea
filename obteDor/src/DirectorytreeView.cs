/*
 * Shows a folder's contents as a tree of DTVNode items, each holding the full path it stands for,
 * and keeps the tree in step with the disk through a FileSystemWatcher. Setting Root points the
 * watcher at the folder and rebuilds the top level with refresh(), while OnBeforeExpand re-reads a
 * node just before it opens, so deeper levels load lazily. Watcher events are delivered on the
 * control's thread and find their node by path through GetNode, then add, rename or remove nodes.
 * When the tree has no nodes, OnAfterPaint draws a centred background image with an optional
 * caption.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace obteDor
{
    /// <summary>
    /// Tree node that remembers the full path it was built from, while Text shows only the last
    /// path segment, so every lookup goes by path rather than by caption.
    /// </summary>
    public class DTVNode : TreeNode
    {
        /// <summary>
        /// Full path of the file or folder. GetNode compares it by plain string equality, so case
        /// and separators must match exactly. The rename handler rewrites it in place.
        /// </summary>
        public string path;

        public DTVNode(string filename)
            : base()
        {
            base.Text = Path.GetFileName(filename);
            this.path = filename;
        }

        /// <summary>
        /// Depth-first search of this node and its loaded descendants. It returns this on an exact
        /// match, otherwise the first hit among the children in collection order, or null. Example:
        /// for a node a with child a\b, GetNode("a\b\c") fails on a, asks a\b, and a\b asks its own
        /// children. Items in folders never read have no node and cannot be found.
        /// </summary>
        public DTVNode GetNode(string p)
        {
            DTVNode node = null;

            DTVNode result;
            if (p == path)
            {
                result = this;
            }
            else
            {
                int i = 0;
                while (true)
                {
                    if (i >= Nodes.Count)
                    {
                        result = null;
                        break;
                    }
                    // Every child is assumed to be a DTVNode; the cast throws for any other node
                    // type.
                    node = ((DTVNode)Nodes[i]).GetNode(p);
                    if (node != null)
                    {
                        result = node;
                        break;
                    }
                    i++;
                }
            }

            return result;
        }
    }

    public partial class DirectoryTreeView : MultiselectTreeView
    {
        /// <summary>
        /// Watches Root with subdirectories included, so events at any depth reach the handlers.
        /// </summary>
        protected FileSystemWatcher dTVFileSystemWatcher;
        protected string root;
        /// <summary>
        /// When false, the drag handlers leave Effect untouched.
        /// </summary>
        protected bool autoDrop;
        protected Image backgroundBitmap;
        protected string backgroundText;
        protected Bitmap backgroundPicture;

        protected void doFileChanged(object sender, FileSystemEventArgs e)
        {
        }

        /// <summary>
        /// Adds a node for a new item. Items whose folder is a root become top-level nodes. Others
        /// go under the node for their folder, and are dropped when that folder has no node because
        /// it was never loaded. Folders get image 0 and files image 1. Hidden files are skipped,
        /// and a path that no longer exists when the event runs adds nothing.
        /// </summary>
        protected void doFileCreated(object sender, FileSystemEventArgs e)
        {
            DTVNode node;
            String name;
            DTVNode parent;
            DTVNode f;
            String dir = null;
            String path = null;
            DTVNode n = null;
            DTVNode t = null;

            dir = Path.GetDirectoryName(e.FullPath);
            if (isRoot(dir))
            {
                path = e.FullPath;
                if (Directory.Exists(path))
                {
                    n = new DTVNode(path);
                    n.ImageIndex = 0;
                    n.SelectedImageIndex = 0;
                    Nodes.Add(n);
                    // Fills the new top-level folder. With no parent, refresh reads its subfolders
                    // and files, and gives each subfolder its own subfolders.
                    refresh(n);
                }
                else if (File.Exists(path))
                {
                    FileAttributes a = File.GetAttributes(e.FullPath);
                    if ((a & FileAttributes.Hidden) != FileAttributes.Hidden)
                    {
                        t = new DTVNode(path);
                        t.ImageIndex = 1;
                        t.SelectedImageIndex = 1;
                        Nodes.Add(t);
                    }
                }
            }
            else
            {
                parent = GetNode(dir);

                if (parent != null)
                {
                    name = e.FullPath;
                    if (Directory.Exists(name))
                    {
                        node = new DTVNode(name);
                        node.path = name;
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 0;
                        parent.Nodes.Add(node);

                        // Same depth rule as refresh: the new folder is filled only when its
                        // parent is top-level or the grandparent is open; otherwise it is read
                        // later on expand.
                        if (parent.Parent == null || parent.Parent.IsExpanded)
                        {
                            refresh(node);
                        }
                    }
                    else if (File.Exists(name) && (File.GetAttributes(name) & FileAttributes.Hidden) != FileAttributes.Hidden)
                    {
                        f = new DTVNode(name);
                        f.path = name;
                        f.ImageIndex = 1;
                        f.SelectedImageIndex = 1;
                        parent.Nodes.Add(f);
                    }
                }
            }
            // Forces a repaint, which also re-evaluates the empty-tree background in OnAfterPaint.
            Invalidate();
        }

        /// <summary>
        /// A rename that stays in the same folder, of a known item that is not hidden, is done in
        /// place: path and caption change, and a folder is re-read so its children carry the new
        /// paths. Every other case is replayed as a delete of the old path followed by a create of
        /// the new one. That also removes an item renamed to hidden, and adds one whose old path
        /// had no node.
        /// </summary>
        protected void doFileRenamed(object sender, RenamedEventArgs e)
        {
            DTVNode node = GetNode(e.OldFullPath);
            if (node != null && Path.GetDirectoryName(e.OldFullPath) == Path.GetDirectoryName(e.FullPath) && (File.GetAttributes(e.FullPath) & FileAttributes.Hidden) != FileAttributes.Hidden)
            {
                node.path = e.FullPath;
                node.Text = Path.GetFileName(e.FullPath);
                if (Directory.Exists(e.FullPath))
                {
                    refresh(node);
                }
            }
            else
            {
                // FullPath of a RenamedEventArgs is the new path, so the Deleted event is built
                // from the old folder and name. e itself then serves as the Created event, being a
                // FileSystemEventArgs.
                doFileDeleted(sender, new FileSystemEventArgs(WatcherChangeTypes.Deleted, Path.GetDirectoryName(e.OldFullPath), Path.GetFileName(e.OldFullPath)));
                doFileCreated(sender, e);
            }
        }

        /// <summary>
        /// Removes the node together with its whole subtree. Top-level nodes have no Parent and sit
        /// in the view's own Nodes collection. Paths without a node, such as items in unread
        /// folders, are ignored.
        /// </summary>
        protected void doFileDeleted(object sender, FileSystemEventArgs e)
        {
            DTVNode node = GetNode(e.FullPath);
            if (node != null)
            {
                if (node.Parent != null)
                {
                    node.Parent.Nodes.Remove(node);
                }
                else
                {
                    Nodes.Remove(node);
                }
            }
        }

        /// <summary>
        /// With SynchronizingObject set to the control, watcher events are marshalled onto the UI
        /// thread, so the handlers can touch Nodes directly. The watcher starts with an empty Path,
        /// which Root's setter supplies through watch.
        /// </summary>
        public DirectoryTreeView() : base()
        {
            dTVFileSystemWatcher = new FileSystemWatcher();
            ((ISupportInitialize)(dTVFileSystemWatcher)).BeginInit();
            dTVFileSystemWatcher.EnableRaisingEvents = true;
            dTVFileSystemWatcher.SynchronizingObject = this;
            dTVFileSystemWatcher.IncludeSubdirectories = true;
            dTVFileSystemWatcher.Renamed += doFileRenamed;
            dTVFileSystemWatcher.Deleted += doFileDeleted;
            dTVFileSystemWatcher.Created += doFileCreated;
            dTVFileSystemWatcher.Changed += doFileChanged;
            ((ISupportInitialize)(dTVFileSystemWatcher)).EndInit();

            // Directory.Exists is false for an empty string, so refresh() leaves the tree empty
            // until Root is set.
            root = "";
            autoDrop = true;
        }

        /// <summary>
        /// Private, so each class in the hierarchy disposes only the watchers it created.
        /// </summary>
        private void cleanUp()
        {
            dTVFileSystemWatcher.Dispose();
            releaseResources();
        }

        private void releaseResources()
        {
        }

        /// <summary>
        /// Rebuilds one node's children from disk. Subfolders are always added, which gives a
        /// closed node its expand glyph. Each subfolder is filled, and the node's files are added,
        /// only when node is top-level or its parent is open. Called from OnBeforeExpand, the
        /// expanding node is not yet open, so its subfolders get their own subfolders but no files
        /// until they are expanded in turn.
        /// </summary>
        virtual protected void refresh(DTVNode node)
        {
            DTVNode n;
            int i;
            DTVNode t;
            String[] s = null;
            String d;

            // Clearing first lets repeated calls replace the children instead of appending
            // duplicates.
            node.Nodes.Clear();

            // A folder that cannot be listed is left with no children and raises no error. The
            // catch covers only GetDirectories, not the GetFiles call below.
            try
            {
                s = Directory.GetDirectories(node.path);
            }
            catch (UnauthorizedAccessException)
            {
                return;
            }
            catch (IOException)
            {
                return;
            }

            for (i = 0; i < s.Length; i++)
            {
                n = new DTVNode(s[i]);
                n.ImageIndex = 0;
                n.SelectedImageIndex = 0;
                node.Nodes.Add(n);

                if (node.Parent == null || node.Parent.IsExpanded)
                {
                    refresh(n);
                }
            }
            s = Directory.GetFiles(node.path);
            for (i = 0; i < s.Length; i++)
            {
                d = s[i];
                FileAttributes a = File.GetAttributes(d);
                if ((a & FileAttributes.Hidden) != FileAttributes.Hidden)
                {
                    t = new DTVNode(d);
                    t.ImageIndex = 1;
                    t.SelectedImageIndex = 1;

                    if (node.Parent == null || node.Parent.IsExpanded)
                    {
                        node.Nodes.Add(t);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from Root. Each top-level folder is filled through
        /// refresh(node), which reads its files and subfolders and gives each subfolder one more
        /// level of folders. Each non-hidden file becomes a top-level leaf. A missing Root leaves
        /// the tree empty, which lets OnAfterPaint show the background.
        /// </summary>
        virtual protected void refresh()
        {
            DTVNode n;
            int i;
            DTVNode f;
            String[] filenames = null;
            String d;

            Nodes.Clear();

            if (Directory.Exists(root))
            {

            filenames = Directory.GetDirectories(root);

            for (i = 0; i < filenames.Length; i++)
            {
                n = new DTVNode(filenames[i]);
                n.ImageIndex = 0;
                n.SelectedImageIndex = 0;
                Nodes.Add(n);
                refresh(n);
            }
            filenames = Directory.GetFiles(root);
            for (i = 0; i < filenames.Length; i++)
            {
                d = filenames[i];
                FileAttributes a = File.GetAttributes(d);
                if ((a & FileAttributes.Hidden) != FileAttributes.Hidden)
                {
                    f = new DTVNode(d);
                    f.ImageIndex = 1;
                    f.SelectedImageIndex = 1;
                    Nodes.Add(f);
                }
            }
            }
        }

        /// <summary>
        /// Looks the path up under each top-level node in order and returns the first match, or
        /// null. Each search walks the loaded nodes depth-first.
        /// </summary>
        virtual protected DTVNode GetNode(string path)
        {
            int i;
            DTVNode node = null;

            i = 0;
            while (true)
            {
                if (i >= Nodes.Count)
                {
                    return null;
                }
                node = ((DTVNode)Nodes[i]).GetNode(path);
                if (node != null)
                {
                    break;
                }
                i++;
            }
            return node;
        }

        // Points the watcher at the folder when it exists, restarting it: a watcher given the Path
        // it already has keeps its old watch, lost if the folder went away in between.
        protected void watch(FileSystemWatcher watcher, string path)
        {
            if (Directory.Exists(path))
            {
                watcher.EnableRaisingEvents = false;
                watcher.Path = path;
                watcher.EnableRaisingEvents = true;
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison with Root. The caller passes Path.GetDirectoryName of
        /// the event path, so Root must be spelled the same way for its direct children to be
        /// recognised.
        /// </summary>
        virtual protected bool isRoot(string path)
        {
            return path == Root;
        }

        /// <summary>
        /// Offers a drop only when AutoDrop is on, the source allows Copy and the data lists a
        /// FileNameW format. A KeyState of exactly 9 yields Copy; any other key state yields Move.
        /// Otherwise Effect keeps its value, and base still raises DragEnter for handlers.
        /// </summary>
        override protected void OnDragEnter(DragEventArgs drgevent)
        {
            int i;
            String[] formats = null;

            if ((autoDrop) && ((drgevent.AllowedEffect & DragDropEffects.Copy) != 0))
            {
                formats = drgevent.Data.GetFormats();

                for (i = 0; i < formats.Length; i++)
                {
                    if (formats[i] == "FileNameW")
                    {
                        if (drgevent.KeyState == 9)
                        {
                            drgevent.Effect = DragDropEffects.Copy;
                        }
                        else
                        {
                            drgevent.Effect = DragDropEffects.Move;
                        }
                    }
                }
            }
            base.OnDragEnter(drgevent);
        }

        override protected void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
        }

        override protected void OnDragOver(DragEventArgs drgevent)
        {
            int i;
            String[] formats = null;

            if ((autoDrop) && ((drgevent.AllowedEffect & DragDropEffects.Copy) != 0))
            {
                formats = drgevent.Data.GetFormats();

                // The loop runs only while Effect is still None, so an effect already set is kept
                // and the scan stops at the first match.
                for (i = 0; (drgevent.Effect == DragDropEffects.None) && (i < formats.Length); i++)
                {
                    if (formats[i] == "FileNameW")
                    {
                        if (drgevent.KeyState == 9)
                        {
                            drgevent.Effect = DragDropEffects.Copy;
                        }
                        else
                        {
                            drgevent.Effect = DragDropEffects.Move;
                        }
                    }
                }
            }
            base.OnDragOver(drgevent);
        }

        /// <summary>
        /// Re-reads the node from disk each time it opens, before handlers see the event; this is
        /// what loads the levels refresh skipped. The cast requires every node to be a DTVNode.
        /// </summary>
        override protected void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            DTVNode node = (DTVNode)e.Node;

            refresh(node);

            base.OnBeforeExpand(e);
        }

        /// <summary>
        /// Runs after each paint and draws only while the tree has no nodes and a BackgroundBitmap
        /// is set. The image and the optional bold caption below it are centred as one block.
        /// Example: a 300x200 control, a 100x50 image and a caption 20 high give j = 100 and i =
        /// (200 - 70) / 2 = 65. The image goes at (100, 65), and the caption starts at y 115,
        /// centred by its own width.
        /// </summary>
        override protected void OnAfterPaint(AfterPaintEventArg e)
        {
            int i;
            int j;
            Font f = null;

            if ((backgroundBitmap != null) && (Nodes.Count <= 0))
            {

                SizeF size = new SizeF();
                j = (Width - backgroundBitmap.Width) / 2;
                i = 0;
                if (backgroundText != null && backgroundText != "")
                {
                    // Bold copy of the control font, created only when there is a caption and
                    // disposed after drawing.
                    f = new Font(base.Font.FontFamily, base.Font.SizeInPoints, Font.Style | FontStyle.Bold);
                    size = e.graphics.MeasureString(BackgroundText, f);
                    i += (int)size.Height;
                }
                i = (Height - (i + backgroundBitmap.Height)) / 2;

                e.graphics.DrawImage(backgroundBitmap, j, i, backgroundBitmap.Width, backgroundBitmap.Height);

                if (backgroundText != null && backgroundText != "")
                {
                    j = (Width - (int)size.Width) / 2;
                    i += backgroundBitmap.Height;
                    Color c = Color.FromArgb(255, 235, 233, 237);
                    using (SolidBrush brush = new SolidBrush(c))
                        e.graphics.DrawString(BackgroundText, f, brush, j, i);
                    f.Dispose();
                }
            }
        }
        public string Root 
        {
            get 
            {
                return root; 
            }
            // Re-aims the watcher and then rebuilds the tree. When the new folder does not exist,
            // the watcher keeps its old folder while refresh() still clears the tree.
            set
            {
                root = value;
                watch(dTVFileSystemWatcher, root);
                refresh();
            }
        }
        public bool AutoDrop
        {
            get
            {
                return autoDrop;
            }
            set
            {
                autoDrop = value;
            }
        }
        public Image BackgroundBitmap
        {
            get
            {
                return backgroundBitmap;
            }
            set
            {
                backgroundBitmap = value;
            }
        }
        public string BackgroundText 
        {
            get 
            {
                return backgroundText;
            }
            set 
            {
                backgroundText = value;
            }
        }

        /// <summary>
        /// When disposing, the watcher is released first and base disposal runs in finally, even if
        /// that throws. The finalizer path only calls releaseResources before the base class.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    cleanUp();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    releaseResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

}
