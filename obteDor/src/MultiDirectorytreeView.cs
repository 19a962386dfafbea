/*
 * Extends the directory tree to watch up to three folders at once: Root from the base class, plus
 * Root1 and Root2, each with its own FileSystemWatcher feeding the same handlers. isRoot accepts
 * any of the three, so items created directly in Root1 or Root2 appear as top-level nodes beside
 * those of Root. Setting any root calls the inherited refresh(), which clears the tree and relists
 * Root alone.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace obteDor
{
    public class MultiDirectoryTreeView : DirectoryTreeView
    {
        private FileSystemWatcher dTVFileSystemWatcher1;
        private FileSystemWatcher dTVFileSystemWatcher2;
        protected string root1;
        protected string root2;
                
        /// <summary>
        /// Both extra watchers are configured like the base one: events on the UI thread,
        /// subdirectories included, and the inherited handlers. Nodes from any root are therefore
        /// found through the same GetNode search.
        /// </summary>
        public MultiDirectoryTreeView(): base()
        {
            dTVFileSystemWatcher1 = new FileSystemWatcher();
            ((ISupportInitialize)(dTVFileSystemWatcher1)).BeginInit();
            dTVFileSystemWatcher1.EnableRaisingEvents = true;
            dTVFileSystemWatcher1.SynchronizingObject = this;
            dTVFileSystemWatcher1.IncludeSubdirectories = true;
            dTVFileSystemWatcher1.Renamed += doFileRenamed;
            dTVFileSystemWatcher1.Deleted += doFileDeleted;
            dTVFileSystemWatcher1.Created += doFileCreated;
            dTVFileSystemWatcher1.Changed += doFileChanged;
            ((ISupportInitialize)(dTVFileSystemWatcher1)).EndInit();

            dTVFileSystemWatcher2 = new FileSystemWatcher();
            ((ISupportInitialize)(dTVFileSystemWatcher2)).BeginInit();
            dTVFileSystemWatcher2.EnableRaisingEvents = true;
            dTVFileSystemWatcher2.SynchronizingObject = this;
            dTVFileSystemWatcher2.IncludeSubdirectories = true;
            dTVFileSystemWatcher2.Renamed += doFileRenamed;
            dTVFileSystemWatcher2.Deleted += doFileDeleted;
            dTVFileSystemWatcher2.Created += doFileCreated;
            dTVFileSystemWatcher2.Changed += doFileChanged;
            ((ISupportInitialize)(dTVFileSystemWatcher2)).EndInit();

            root1 = "";
            root2 = "";
        }

        /// <summary>
        /// Disposes only the two watchers added here. The base watcher is disposed by
        /// DirectoryTreeView's own Dispose, reached through base.Dispose.
        /// </summary>
        private void cleanUp()
        {            
            dTVFileSystemWatcher1.Dispose();
            dTVFileSystemWatcher2.Dispose();
            releaseResources();
        }

        private void releaseResources()
        {
        }

        /// <summary>
        /// Keeps the base depth rule: subfolders are always listed, while deeper folders and files
        /// are added only under a top-level node or an open parent.
        /// </summary>
        override protected void refresh(DTVNode node)
        {
            DTVNode n;
            int i;
            DTVNode t;
            String[] s = null;
            String d;

            node.Nodes.Clear();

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
        /// Any of the three roots counts. Root is read through its field, and an unset root holds
        /// an empty string.
        /// </summary>
        override protected bool isRoot(String path)
        {
            return (path == root) || (path == root1) || (path == root2);
        }

        public string Root1
        {
            get { return root1; }
            // Re-aims this watcher when the folder exists, then calls refresh(), which rebuilds
            // from Root only. Root1's contents enter the tree only as the watcher reports new
            // items in it.
            set
            {
                root1 = value;
                watch(dTVFileSystemWatcher1, root1);
                refresh();
            }
        }

        public string Root2
        {
            get { return root2; }
            // Same as Root1: the watcher follows the folder, and Root2's items appear only through
            // later Created events.
            set
            {
                root2 = value;
                watch(dTVFileSystemWatcher2, root2);
                refresh();
            }
        }

        /// <summary>
        /// Same disposal order as the base class: this class's watchers first, then base disposal
        /// in finally.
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
