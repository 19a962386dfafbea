/*
 * Turns the standard TreeView into an owner-drawn one that keeps its own list of selected nodes
 * beside the single native selection. OnAfterSelect updates that list from the Shift and Ctrl
 * flags recorded by the key handlers. OnDrawNode paints the highlight from the list and a dotted
 * frame around the native SelectedNode, which serves only as the focused node. Setting FocusedNode
 * raises a guard flag, so programmatic focus moves leave the list alone, and WndProc hands
 * subclasses a Graphics after painting through OnAfterPaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace obteDor
{
    /// <summary>
    /// Carries the window Graphics, which is disposed as soon as OnAfterPaint returns, so handlers
    /// must not keep it.
    /// </summary>
    public class AfterPaintEventArg : EventArgs
    {
        public Graphics graphics;
    }

    public class MultiselectTreeView : TreeView
    {

        protected bool multiSelect;
        protected List<TreeNode> selectedNodes;
        /// <summary>
        /// Modifier state as of the last KeyDown or KeyUp, not taken from mouse events, so a click
        /// uses whatever the keyboard last reported.
        /// </summary>
        protected bool Ctrl;
        protected bool Shift;
        /// <summary>
        /// True while FocusedNode assigns SelectedNode, telling OnAfterSelect to skip list updates.
        /// </summary>
        protected bool focusing;

        public MultiselectTreeView()
            : base()
        {
            // OwnerDrawAll makes OnDrawNode responsible for drawing each node; only text,
            // highlight and the focus frame are drawn there.
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            multiSelect = false;
            Ctrl = false;
            Shift = false;
            focusing = false;
            selectedNodes = new List<TreeNode>();
            this.FullRowSelect = false;
        }

        private void cleanUp()
        {
            selectedNodes.Clear();
            focusing = false;
            disposeSelection();
        }

        private void disposeSelection()
        {
            if (selectedNodes is IDisposable)
                (selectedNodes as IDisposable).Dispose();
        }

        override protected void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary>
        /// With Ctrl or Shift held, the modifiers are stripped and base.OnKeyDown gets the plain
        /// key; for example, KeyData Down|Shift becomes Down. Up and Down then move focus to the
        /// previous or next visible node through FocusedNode, so the selection list does not
        /// change. With nothing focused, Up picks the first top-level node and Down picks the last.
        /// </summary>
        override protected void OnKeyDown(KeyEventArgs e)
        {
            Ctrl = e.Control;
            Shift = e.Shift;
            if (Ctrl || Shift)
            {
                Keys key = e.KeyData;
                if (Ctrl)
                {
                    // Pressing Ctrl alone reports ControlKey plus the Control modifier. Both are
                    // cleared, so the original event goes to base unchanged.
                    if (key == (Keys.ControlKey | Keys.Control))
                    {
                        key = Keys.None;
                    }
                    else
                    {
                        key = key & ~Keys.Control;
                    }
                }

                if (Shift)
                {
                    key = key & ~Keys.Shift;
                }

                if (key == Keys.None)
                {
                    base.OnKeyDown(e);
                    return;
                }

                KeyEventArgs k = new KeyEventArgs(key);
                base.OnKeyDown(k);

                TreeNode current = FocusedNode;
                if (key == Keys.Up)
                {
                    if (current != null)
                    {
                        if (current.PrevVisibleNode != null)
                        {
                            FocusedNode = current.PrevVisibleNode;
                        }
                    }
                    else
                    {
                        if (Nodes.Count > 0)
                        {
                            FocusedNode = Nodes[0];
                        }
                    }
                }
                else
                {
                    if (key == Keys.Down)
                    {
                        if (current != null)
                        {
                            if (current.NextVisibleNode != null)
                            {
                                FocusedNode = current.NextVisibleNode;
                            }
                        }
                        else
                        {
                            if (Nodes.Count > 0)
                            {
                                FocusedNode = Nodes[Nodes.Count - 1];
                            }
                        }
                    }
                }
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        override protected void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        override protected void OnKeyUp(KeyEventArgs e)
        {
            Ctrl = e.Control;
            Shift = e.Shift;
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Updates the list after a selection that FocusedNode did not cause. Shift appends the
        /// node, and a repeat adds a duplicate entry. Ctrl toggles the node in or out. Neither
        /// resets the list to this one node, invalidating first so old highlights are erased. The
        /// guard flag is cleared in every case.
        /// </summary>
        override protected void OnAfterSelect(TreeViewEventArgs e)
        {
            if (!focusing)
            {
                if (Shift)
                {
                    if (e.Node != null)
                    {
                        selectedNodes.Add(e.Node);
                    }
                }
                else
                {
                    if (Ctrl)
                    {
                        if (e.Node != null)
                        {
                            if (selectedNodes.Contains(e.Node))
                            {
                                selectedNodes.Remove(e.Node);
                            }
                            else
                            {
                                selectedNodes.Add(e.Node);
                            }
                        }
                    }
                    else
                    {
                        if (selectedNodes.Count > 0)
                        {
                            selectedNodes.Clear();
                            this.Invalidate();
                        }
                        if (e.Node != null)
                        {
                            selectedNodes.Add(e.Node);
                        }
                    }
                }
            }
            focusing = false;
            base.OnAfterSelect(e);
        }

        override protected void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
        }

        /// <summary>
        /// The highlight comes from the custom list, not the native selection. It fills the node's
        /// text bounds, or the whole row when FullRowSelect is on.
        /// </summary>
        override protected void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Pen pen = null;
            Rectangle r = e.Node.Bounds;

            if (selectedNodes.Contains(e.Node))
            {
                if (FullRowSelect)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
                }
                e.Graphics.DrawString(e.Node.Text, Font, SystemBrushes.HighlightText, r.Left, r.Top + 1);
            }
            else
            {
                e.Graphics.DrawString(e.Node.Text, Font, SystemBrushes.ControlText, r.Left, r.Top + 1);
            }

            if (e.Node == FocusedNode)
            {
                // Shrunk by one pixel, because DrawRectangle covers Width + 1 by Height + 1
                // pixels.
                r.Width = r.Width - 1;
                r.Height = r.Height - 1;
                pen = new Pen(Color.Black);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawRectangle(pen, r);
                pen.Dispose();
            }
        }

        protected virtual void OnAfterPaint(AfterPaintEventArg e)
        {
        }

        /// <summary>
        /// After the base control handles message 0x000F, a Graphics for the window is created,
        /// passed to OnAfterPaint for overlay drawing, and disposed.
        /// </summary>
        override protected void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == 0x000F)
            {
                AfterPaintEventArg e = new AfterPaintEventArg();
                e.graphics = System.Drawing.Graphics.FromHwnd(Handle);
                OnAfterPaint(e);
                e.graphics.Dispose();
            }
        }

        protected bool isSelected(TreeNode node)
        {
            return selectedNodes.Contains(node);
        }

        public bool MultiSelect 
        {
            get
            {
                return multiSelect;
            }
            set 
            {
                if (multiSelect != value)
                {
                    multiSelect = value;
                }
            }
        }

        public TreeNode FocusedNode
        {
            get
            {
                return this.SelectedNode;
            }
            // Assigning SelectedNode raises AfterSelect during the call, so focusing is true there
            // and the list stays unchanged.
            set
            {
                focusing = true;
                this.SelectedNode = value;
                focusing = false;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by callers affect drawing and later
        /// selection.
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            get
            {
                return selectedNodes;
            }
        }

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
                    disposeSelection();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

    }

}
