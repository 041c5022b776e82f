/*
 * Handles the tree-view and list-view interactions of the main memo window. It covers drag
 * feedback, drops that move groups or memos inside the XML document `doc`, column sorting, label
 * editing, sticky notes, and the creation of memo files, memos and groups. During a drag,
 * `treeView_DragOver` records the hovered node in `prevDragOverItem`, and `dragDropTimer` with
 * `TimerEventProcessor` raises `isDragDropTimeOver` so that a node hovered long enough is
 * expanded. On drop, the dragged `TreeNode` or `ListViewItem` goes to a move method that relocates
 * the matching `XmlNode` and then rebuilds the affected view. The move, sort and create paths set
 * `isUpdatedXmlNode` and call `ChangeSaveEnabled(true)`; `MainForm_Closing` calls `IsUpdated` to
 * decide whether to save or prompt, while `currentTreeNode`, `currentGroupNode` and
 * `currentMemoNode` are shared state read and reset by the handlers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Memon.Properties;

namespace Memon
{
    public partial class MainForm : Form
    {
        #region ツリー コントロール(treeView)のイベント関連メソッド

        /// <summary>
        /// ドラッグオーバー イベント発生時の処理を行うイベント ハンドラ
        /// </summary>
        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            // Only drags that carry a TreeNode (a group) or a ListViewItem (a memo) get feedback
            // here. Any other data, such as files, leaves the drop effect untouched.
            if (e.Data.GetDataPresent(typeof(TreeNode)) || e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                // `e.X` and `e.Y` are screen coordinates, but `GetNodeAt` needs coordinates
                // relative to the tree control, so they are converted first.
                Point point = treeView.PointToClient(new Point(e.X, e.Y));

                TreeNode NodeOver = treeView.GetNodeAt(point.X, point.Y);

                // Over empty tree space no node is hit, so neither the effect, the hover tracking
                // nor the selection changes.
                if (NodeOver != null)
                {
                    if (e.Data.GetDataPresent(typeof(TreeNode)))
                    {
                        // Adding the separator before StartsWith makes the test match whole path
                        // segments. With separator "\", a target "Root\A\B" gives "Root\A\B\",
                        // which starts with "Root\A\", so the drop is refused. A target "Root\AB\"
                        // does not start with "Root\A\", so it is allowed.
                        if ((NodeOver.FullPath + treeView.PathSeparator).StartsWith(currentTreeNode.FullPath + treeView.PathSeparator))
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.Move;

                            // If a direct child of the target already has currentTreeNode's full
                            // path, the target is already its parent, and the effect is set back
                            // to None.
                            for (int i = 0; i < NodeOver.Nodes.Count; i++)
                            {
                                if (NodeOver.Nodes[i].FullPath == currentTreeNode.FullPath)
                                {
                                    e.Effect = DragDropEffects.None;
                                    break;
                                }
                            }
                        }
                    }

                    // When the cursor reaches a different node, the timer restarts and the expand
                    // flag clears. A node therefore expands only after the pointer has rested on
                    // that one node for a full timer interval.
                    if (prevDragOverItem != null)
                    {
                        if (!prevDragOverItem.Equals(NodeOver))
                        {
                            dragDropTimer.Start();
                            isDragDropTimeOver = false;

                            prevDragOverItem = NodeOver;
                        }
                    }
                    else
                    {
                        // On the first DragOver with no previous node, the node is only recorded;
                        // the timer is not started on this branch.
                        prevDragOverItem = NodeOver;
                    }

                    // TimerEventProcessor sets this flag when the interval elapses. The node is
                    // then expanded and the timer restarted, so continued hovering re-arms it for
                    // another interval.
                    if (isDragDropTimeOver)
                    {
                        NodeOver.Expand();

                        dragDropTimer.Start();
                        isDragDropTimeOver = false;
                    }

                    // The flag is true only while the selection moves to the hovered node. Code
                    // reacting to that selection change can read it to tell a drag highlight from
                    // a real selection.
                    isTreeViewDraggingOver = true;
                    treeView.SelectedNode = NodeOver;
                    isTreeViewDraggingOver = false;
                }
            }
        }

        #region ドラッグオーバー発生時の挿入点表示処理

        /// <summary>
        /// 先頭部に挿入点を表示する処理を行います
        /// </summary>
        private void DrawLeafTopPlaceholders(TreeNode NodeOver)
        {
            // CreateGraphics draws straight onto the control surface. These marks are not part of
            // normal painting and vanish at the next repaint.
            Graphics g = treeView.CreateGraphics();

            // The line begins left of the node text by the icon width plus 8 pixels, so it spans
            // the icon as well. For example, text at Left 40 with a 16-pixel icon gives x1 = 40 -
            // 24 = 16. This needs `treeView.ImageList` set and a valid ImageIndex.
            int gap = treeView.ImageList.Images[NodeOver.ImageIndex].Size.Width + 8;

            int x1 = NodeOver.Bounds.Left - gap;
            // The right end stays 4 pixels inside the control width, so the right arrow is not
            // clipped.
            int x2 = treeView.Width - 4;

            //先頭部に表示する挿入点の左右矢印部分
            Point[] leftArrow = {
				                    new Point(x1, NodeOver.Bounds.Top - 4),
				                    new Point(x1, NodeOver.Bounds.Top + 4),
				                    new Point(x1 + 4, NodeOver.Bounds.Y),
				                    new Point(x1 + 4, NodeOver.Bounds.Top - 1),
				                    new Point(x1, NodeOver.Bounds.Top - 5)
			                        };

            // The right arrow mirrors the left one by subtracting 4 where the left adds 4, so both
            // arrowheads point inward toward the line.
            Point[] rightArrow = {
				                     new Point(x2, NodeOver.Bounds.Top - 4),
				                     new Point(x2, NodeOver.Bounds.Top + 4),
				                     new Point(x2 - 4, NodeOver.Bounds.Y),
				                     new Point(x2 - 4, NodeOver.Bounds.Top - 1),
				                     new Point(x2, NodeOver.Bounds.Top - 5)
			                         };

            // The arrowheads are filled first, then a 2-pixel line joins them along the node's top
            // edge.
            g.FillPolygon(Brushes.Black, leftArrow);
            g.FillPolygon(Brushes.Black, rightArrow);

            Pen pen = new Pen(Color.Black, 2);
            g.DrawLine(pen, new Point(x1, NodeOver.Bounds.Top), new Point(x2, NodeOver.Bounds.Top));
            // The pen and graphics are disposed explicitly because each holds a GDI handle.
            pen.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// 末尾部に挿入点を表示する処理を行います
        /// </summary>
        private void DrawLeafBottomPlaceholders(TreeNode NodeOver, TreeNode ParentDragDrop)
        {
            Graphics g = treeView.CreateGraphics();

            int gap = treeView.ImageList.Images[NodeOver.ImageIndex].Size.Width + 8;

            int x1;
            // When a parent node is given, the left end follows that node's indentation rather
            // than the hovered node's deeper one. For example, a parent at Left 20 with a 16-pixel
            // icon gives x1 = 20 - 24 = -4.
            if (ParentDragDrop != null)
            {
                x1 = ParentDragDrop.Bounds.Left - (treeView.ImageList.Images[ParentDragDrop.ImageIndex].Size.Width + 8);
            }
            else
            {
                // Without a parent, the offset is the same as in the top version: icon width plus
                // 8 to the left of the text.
                x1 = NodeOver.Bounds.Left - gap;
            }

            int x2 = treeView.Width - 4;

            //末尾部に表示する挿入点の左右矢印部分
            Point[] leftArrow = {
				                    new Point(x1, NodeOver.Bounds.Bottom - 4),
				                    new Point(x1, NodeOver.Bounds.Bottom + 4),
				                    new Point(x1 + 4, NodeOver.Bounds.Bottom),
				                    new Point(x1 + 4, NodeOver.Bounds.Bottom - 1),
				                    new Point(x1, NodeOver.Bounds.Bottom - 5)
			                        };

            // Same shape as the top markers, but anchored to Bounds.Bottom so the mark sits below
            // the node.
            Point[] rightArrow = {
				                     new Point(x2, NodeOver.Bounds.Bottom - 4),
				                     new Point(x2, NodeOver.Bounds.Bottom + 4),
				                     new Point(x2 - 4, NodeOver.Bounds.Bottom),
				                     new Point(x2 - 4, NodeOver.Bounds.Bottom - 1),
				                     new Point(x2, NodeOver.Bounds.Bottom - 5)
			                         };

            g.FillPolygon(Brushes.Black, leftArrow);
            g.FillPolygon(Brushes.Black, rightArrow);

            Pen pen = new Pen(Color.Black, 2);
            g.DrawLine(pen, new Point(x1, NodeOver.Bounds.Bottom), new Point(x2, NodeOver.Bounds.Bottom));
            pen.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// 先頭部に挿入点を表示する処理を行います(フォルダ用)
        /// </summary>
        private void DrawFolderTopPlaceholders(TreeNode NodeOver)
        {
            Graphics g = treeView.CreateGraphics();

            // Same geometry as DrawLeafTopPlaceholders: a line along the folder node's top edge
            // with inward arrowheads at both ends.
            int gap = treeView.ImageList.Images[NodeOver.ImageIndex].Size.Width + 8;

            int x1 = NodeOver.Bounds.Left - gap;
            int x2 = treeView.Width - 4;

            //先頭部に表示する挿入点の左右矢印部分
            Point[] leftArrow = {
				                    new Point(x1, NodeOver.Bounds.Top - 4),
				                    new Point(x1, NodeOver.Bounds.Top + 4),
				                    new Point(x1 + 4, NodeOver.Bounds.Y),
				                    new Point(x1 + 4, NodeOver.Bounds.Top - 1),
				                    new Point(x1, NodeOver.Bounds.Top - 5)
			                        };

            Point[] rightArrow = {
				                     new Point(x2, NodeOver.Bounds.Top - 4),
				                     new Point(x2, NodeOver.Bounds.Top + 4),
				                     new Point(x2 - 4, NodeOver.Bounds.Y),
				                     new Point(x2 - 4, NodeOver.Bounds.Top - 1),
				                     new Point(x2, NodeOver.Bounds.Top - 5)
			                         };

            g.FillPolygon(Brushes.Black, leftArrow);
            g.FillPolygon(Brushes.Black, rightArrow);

            Pen pen = new Pen(Color.Black, 2);
            g.DrawLine(pen, new Point(x1, NodeOver.Bounds.Top), new Point(x2, NodeOver.Bounds.Top));
            pen.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// ターゲットノードの右端に挿入点を表示する処理を行います
        /// </summary>
        private void DrawAddToFolderPlaceholder(TreeNode NodeOver)
        {
            Graphics g = treeView.CreateGraphics();

            // The arrow sits 6 pixels right of the node text, vertically centred at Y + Height/2.
            // For example, Y 32 and Height 16 give a centre of 40.
            int x1 = NodeOver.Bounds.Right + 6;

            //ターゲットノードの右端に表示する挿入点の矢印部分
            Point[] arrow = {
            					new Point(x1, (NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2) + 4),
            					new Point(x1, (NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2) + 4),
            					new Point(x1 - 4, (NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2)),
            					new Point(x1 - 4, (NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2) - 1),
            					new Point(x1, (NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2) - 5)
            				};

            // Refresh repaints the form first, wiping marks drawn earlier on the surface. Drawing
            // before the Refresh would erase this arrow as well.
            this.Refresh();
            g.FillPolygon(Brushes.Black, arrow);
            g.Dispose();
        }

        #endregion
        #region ドラッグオーバー発生時の新マップ作成処理

        /// <summary>
        /// ノードマップを作るメソッド
        /// </summary>
        /// <param name="tnNode">マップを作成するノード</param>
        /// <param name="boolBelowNode">true時は、ノードの直後の位置、false時は、ノードの位置</param>
        private void SetNewNodeMap(TreeNode tnNode, bool boolBelowNode)
        {
            // Clears the shared builder so each call builds a new map from scratch.
            NewNodeMap.Length = 0;

            if (boolBelowNode)
            {
                // For a position just below the node, the last segment is the node's index plus
                // one, meaning the slot after it.
                NewNodeMap.Insert(0, tnNode.Index + 1);
            }
            else
            {
                NewNodeMap.Insert(0, tnNode.Index);
            }

            // Walks up through the ancestors and prepends each index followed by "|", so the map
            // reads from the top level down. For example, a node at index 2, under a parent at
            // index 1, under a top-level node at 0, gives "0|1|2", or "0|1|3" when boolBelowNode
            // is true.
            TreeNode tnCurrentNode = tnNode;

            while (tnCurrentNode.Parent != null)
            {
                tnCurrentNode = tnCurrentNode.Parent;

                if (NewNodeMap.Length == 0 && boolBelowNode != false)
                {
                    NewNodeMap.Insert(0, tnCurrentNode.Index + 1 + "|");
                }
                else
                {
                    NewNodeMap.Insert(0, tnCurrentNode.Index + "|");
                }
            }
        }

        /// <summary>
        /// 新規ノード マップと既存のノード マップが等しいかどうかを求め、新規ノード マップを作成します。
        /// </summary>
        /// <returns>新規ノード マップと既存のノード マップが等しいときは true; それ以外の場合は false。</returns>
        private bool SetMapsEqual()
        {
            // Compares the freshly built map with the one stored by the previous call. True means
            // the insertion position has not changed since then.
            if (NewNodeMap.ToString() == NodeMap)
            {
                return true;
            }

            // On a change, the new map is stored so the next call compares against it.
            NodeMap = NewNodeMap.ToString();

            return false;
        }

        #endregion

        /// <summary>
        /// ドラッグオーバーの時間を測定し終了します
        /// </summary>
        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            // Stopping the timer makes each run one-shot. DragOver restarts it after it uses or
            // clears the flag.
            dragDropTimer.Stop();

            isDragDropTimeOver = true;
        }

        /// <summary>
        /// ドラッグオーバー時にマウスがツリー コントロール外に出たときの
        /// 処理を行うイベント ハンドラ
        /// </summary>
        private void treeView_DragLeave(object sender, EventArgs e)
        {
            // Leaving the tree puts the selection back on currentTreeNode, undoing the hover
            // highlighting, and then clears it.
            treeView.SelectedNode = currentTreeNode;
            currentTreeNode = null;
        }

        /// <summary>
        /// ドラッグ＆ドロップ実行時におけるドロップ時の処理を行う
        /// イベント ハンドラ
        /// </summary>
        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            // Screen coordinates are converted to tree client coordinates, as in DragOver.
            Point point = treeView.PointToClient(new Point(e.X, e.Y));

            TreeNode nodeOver = treeView.GetNodeAt(point.X, point.Y);

            if (nodeOver != null)
            {
                // The TreeNode format is tested first, so a drag carrying both formats is handled
                // as a group move.
                if (e.Data.GetDataPresent(typeof(TreeNode)))
                {
                    TreeNode srcNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                    MoveFromTreeNodeToTreeNode(srcNode, nodeOver);
                }
                else if (e.Data.GetDataPresent(typeof(ListViewItem)))
                {
                    ListViewItem srcItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
                    MoveFromListViewItemToTreeNode(srcItem, nodeOver);
                }

                // A TreeNode removed from its tree has a null TreeView. The selection is restored
                // only while currentTreeNode still belongs to this tree.
                if (currentTreeNode.TreeView == treeView) treeView.SelectedNode = currentTreeNode;
                currentTreeNode = null;
            }
        }

        /// <summary>
        /// Moves the XML group of a dragged tree node under the group of the target node, merging
        /// into a same-named group if the user agrees, then rebuilds the target's subtree from the
        /// XML.
        /// </summary>
        private void MoveFromTreeNodeToTreeNode(TreeNode srcNode, TreeNode targetNode)
        {
            // Group lookups start from the children of the document element.
            XmlNodeList treeRoot = doc.DocumentElement.ChildNodes;

            // FullPath is split on the separator's first character. The lookup is handed index 1,
            // so it starts past the first segment, the tree's top-level node.
            string[] groupNames = srcNode.FullPath.Split(new Char[] { treeView.PathSeparator[0] });
            XmlNode srcNodeParent = GetXmlGroupNodeFromTreeNode(treeRoot, groupNames, 1);

            string[] TargetNodeGroupNames = targetNode.FullPath.Split(new Char[] { treeView.PathSeparator[0] });
            XmlNode targetNodeParent = GetXmlGroupNodeFromTreeNode(treeRoot, TargetNodeGroupNames, 1);

            // The moved group's title is checked against the groups already under the target.
            string groupName = srcNodeParent.Attributes.GetNamedItem(Constant.TITLE).Value;
            if (IsGroupTitleDuplicate(groupName, targetNodeParent))
            {
                // Yes merges the source into the existing same-named group with OverwiteMemo, then
                // detaches the source from its old parent. No returns before the XML or the tree
                // is touched.
                if (DialogResult.Yes == MessageBoxEx.Show(this, Constant.MESSAGE_GROUP_OVERWRITE(groupName), Constant.CAPTION_OVERWRITE_GROUP_CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    XmlNode duplicatedGroupNode = GetDuplicatedGroupNode(groupName, targetNodeParent);
                    if (duplicatedGroupNode != null)
                    {
                        OverwiteMemo(srcNodeParent, duplicatedGroupNode);
                        srcNodeParent.ParentNode.RemoveChild(srcNodeParent);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                // XmlNode.AppendChild first removes a node from its current parent in the same
                // document, so this moves the group rather than copying it.
                targetNodeParent.AppendChild(srcNodeParent);
            }

            // The tree is updated only after the XML. The source node is removed, and the target's
            // children are cleared and rebuilt by RepaintTreeView from the XML group, so the view
            // matches a move or a merge alike.
            srcNode.Remove();

            while (targetNode.Nodes.Count > 0)
            {
                targetNode.Nodes[0].Remove();
            }
            RepaintTreeView(targetNodeParent, targetNode);

            // The target is expanded so the moved group is visible straight away.
            targetNode.Expand();

            // Marks the document as changed and enables saving.
            isUpdatedXmlNode = true;
            ChangeSaveEnabled(true);
        }

		/// <summary>
		/// リストビューからツリー構造へのドラッグアンドドロップを実行します。
		/// </summary>
		private void MoveFromListViewItemToTreeNode(ListViewItem srcItem, TreeNode targetNode)
		{
			// The target's full path serves both the XML lookup and the same-group check below.
			string targetGroupName = targetNode.FullPath;

            XmlNodeList treeRoot = doc.DocumentElement.ChildNodes;
			XmlNode xmlTargetGroupNode;
               		
			string[] targetNodeGroupNames = targetGroupName.Split(new Char[] { treeView.PathSeparator[0] });
            xmlTargetGroupNode = GetXmlGroupNodeFromTreeNode(treeRoot, targetNodeGroupNames, 1);			

			// Dropping onto the group whose path equals currentTreeNode's is refused with an error
			// dialog, and nothing moves.
			if (targetGroupName == currentTreeNode.FullPath)
			{
				MessageBoxEx.Show(this, Constant.MESSAGE_NOT_MOVE_MEMO(srcItem.Text), Constant.CAPTION_ERROR_MOVE_MEMO, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			// A null ListView means the item is not in a list, and nothing is done. Otherwise
			// every selected item is moved, not only the one that was dragged.
			if (srcItem.ListView != null)
			{
				//選択している項目を取得し、処理を行う
				foreach (ListViewItem item in srcItem.ListView.SelectedItems)
				{
					//ドラッグドロップされたメモのXmlNode
                    XmlNode xmlSrcMemoNode = GetXmlMemoNodeFromListViewItem(item);

					//ドラッグドロップされたメモが付箋表示されているかどうか調べる
                    XmlNode xmlAttributeMemoType = xmlSrcMemoNode.Attributes.GetNamedItem("type");
					// For a sticky memo, the open sticky window is found by creation stamp and
					// title and unregistered from stickyManager. The type is then reset to
					// "normal", so the moved memo is no longer sticky.
					if (xmlAttributeMemoType != null)
					{
                        if ("sticky" == xmlAttributeMemoType.Value)
						{
                            //付箋ならば、付箋表示を消す

                            string created = xmlSrcMemoNode.Attributes.GetNamedItem(Constant.CREATED).Value;
                            string title = xmlSrcMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value;

							StickyForm stickyForm = stickyManager.GetStickyFromCreated(created, title);
							stickyManager.RemoveSticky(stickyForm);

                            xmlSrcMemoNode.Attributes.GetNamedItem("type").Value = "normal";
						}
					}
					
					//名前が同じメモがあるか調べる
                    if (IsMemoTitleDuplicate(item.Text, xmlTargetGroupNode))
                    {
						
						// On Yes, each memo in the target with the same title is removed before
						// the moved one goes in. On No, this item stays where it is and the loop
						// goes on with the next selected item.
						if(DialogResult.Yes == MessageBoxEx.Show(this, Constant.MESSAGE_MEMO_OVERWRITE(item.Text), Constant.CAPTION_OVERWRITE_MEMO_CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
						{
							foreach(XmlNode Node in xmlTargetGroupNode)
							{
                                if (Node.Attributes.GetNamedItem(Constant.TITLE).Value == item.Text)
								{
                                    // 同じメモを削除
									xmlTargetGroupNode.RemoveChild(Node);
								}
							}
                            
                            // InsertBefore FirstChild places the memo first in the target group.
                            // Being in the same document, it is detached from its old group. The
                            // list item is then removed.
                            xmlTargetGroupNode.InsertBefore(xmlSrcMemoNode, xmlTargetGroupNode.FirstChild);
							listView.Items.Remove(item);

                            // Only an actual move marks the document changed. A declined overwrite
                            // leaves the flags as they were.
                            isUpdatedXmlNode = true;
                            ChangeSaveEnabled(true);
						}
                    }
					else
					{
						//移動先のグループにドラッグドロップされたメモを追加して
						//リストビュー アイテムは削除
						
                        xmlTargetGroupNode.InsertBefore(xmlSrcMemoNode, xmlTargetGroupNode.FirstChild);
						// The list item is removed once its XML node has moved to the other group.
						listView.Items.Remove(item);

                        isUpdatedXmlNode = true;
                        ChangeSaveEnabled(true);
					}
				}
			}
		}

        /// <summary>
        /// ツリー コントロール上でマウス ボタンが押されたときに
        /// ノードを選択するイベント ハンドラ
        /// </summary>
        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Both left and right clicks select the node under the pointer, so a right-click
            // changes the selection as well.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                TreeNode theNode = treeView.GetNodeAt(e.X, e.Y);
                if (theNode != null) 
                {
                    treeView.SelectedNode = theNode;
                }
            }

            // Focus moves to the tree even when the click misses every node.
            treeView.Focus();
        }

        /// <summary>
        /// ノードが折りたたまれたときに処理を行うイベント ハンドラ。
        /// </summary>
        private void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // The collapsed state is written to currentGroupNode's "open" attribute, not to
            // e.Node's group. It changes only if the attribute already exists, and it does not
            // mark the document changed.
            if (currentGroupNode != null)
            {
                XmlNode xmlAttribute = currentGroupNode.Attributes.GetNamedItem("open");
                if (xmlAttribute != null)
                {
                    xmlAttribute.Value = Constant.FALSE;
                }
            }
        }

        /// <summary>
        /// ノードが展開されたときに処理を行うイベント ハンドラ
        /// </summary>
        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Mirror of the collapse handler: "open" becomes Constant.TRUE under the same
            // conditions.
            if (currentGroupNode != null)
            {
                XmlNode xmlAttribute = currentGroupNode.Attributes.GetNamedItem("open");
                if (xmlAttribute != null)
                {
                    xmlAttribute.Value = Constant.TRUE;
                }
            }
        }

        #endregion

        #region リスト ビュー(listView)のイベント関連メソッド

        /// <summary>
        /// リスト ビュー コントロールの選択項目が
        /// 変更されたときに処理を行うイベント ハンドラ
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only when the editor is shown and an item is selected: SaveMemo stores the current
            // memo before OpenMemo loads the newly selected one, then the header panel is redrawn.
            if (toolStripButtonShowEditor.Checked && listView.SelectedItems.Count != 0)
            {
                SaveMemo();
                OpenMemo();
                panelRichTextHeader.Refresh();
            }
            // Runs on every selection change, including when the selection becomes empty.
            ChangeEnableAfterListViewSelect();
        }

        /// <summary>
        /// リストビュー カラムクリック時に、選んだカラムを基準に、リスト ビューの項目の並び替えを
        /// する処理を行うイベント ハンドラ
        /// </summary>
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Without a loaded document, clicking a column does nothing.
            if (doc != null)
            {
                SortOrder sortOrder = listView.Sorting;

                //カラムのアイコンが空の時は、昇順
                bool isIconExist = false;

                //ソートの後、選択状態を保つため
                ArrayList selectedItemTitles = new ArrayList();

                string inFocusTitle = null;

                // Selected items are remembered by title, along with the focused one, because
                // sorting reorders the items and changes their indices.
                for (int i = 0; i < listView.SelectedItems.Count; i++)
                {
                    selectedItemTitles.Add(listView.SelectedItems[i].Text);

                    if (listView.SelectedItems[i].Focused)
                    {
                        inFocusTitle = listView.SelectedItems[i].Text;
                    }
                }

                //現在のアイコンを取得
                int currentIconIndex = listView.Columns[e.Column].ImageIndex;
                // A column that already shows an ascending or descending arrow is the current sort
                // column. Any other column starts a fresh ascending sort.
                if (Constant.ICON_INDEX_ASCENDING == currentIconIndex || Constant.ICON_INDEX_DECENDING == currentIconIndex)
                {
                    isIconExist = true;
                }
                // Arrows are cleared from every column, so at most the clicked column shows one
                // after this.
                for (int i = 0; i < listView.Columns.Count; i++)
                {
                    listView.Columns[i].ImageIndex = -1;
                }

                // Example: clicking the column already sorted ascending switches to descending.
                // Clicking a different column gives ascending whatever the previous order was.
                if (isIconExist)
                {
                    //アイコンがすでにあるアイテム

                    if (SortOrder.Ascending == sortOrder)
                    {
                        //昇順にソート中なので
                        //降順に変更してアイコンも降順に
                        sortOrder = SortOrder.Descending;
                        listView.Columns[e.Column].ImageIndex = Constant.ICON_INDEX_DECENDING;
                    }
                    else if (SortOrder.Descending == sortOrder)
                    {
                        //降順にソート中なので
                        //昇順に変更してアイコンも昇順に
                        sortOrder = SortOrder.Ascending;
                        listView.Columns[e.Column].ImageIndex = Constant.ICON_INDEX_ASCENDING;
                    }
                }
                else
                {
                    //アイコンがないアイテム

                    //昇順に変更してアイコンも昇順に
                    sortOrder = SortOrder.Ascending;
                    listView.Columns[e.Column].ImageIndex = Constant.ICON_INDEX_ASCENDING;
                }

                //ソート
                listView.Sorting = sortOrder;

                //ソートのタイプを決定
                ListViewItemComparer.ComparerMode comparerMode;
                comparerMode = ListViewItemComparer.ComparerMode.String;

                // Columns 1 and 2 are compared as dates; all other columns are compared as
                // strings.
                if (e.Column == 1 || e.Column == 2)
                {
                    comparerMode = ListViewItemComparer.ComparerMode.DateTime;
                }

                // A new comparer is installed on each click, then Sort applies it at once.
                listView.ListViewItemSorter = new ListViewItemComparer(e.Column, sortOrder, comparerMode);
                listView.Sort();

                // XmlAttributeCollection.Append replaces a same-named attribute. The group
                // therefore keeps a single sort-direction attribute and a single sorted-column
                // attribute, which are written only after the sort has been applied.
                XmlAttribute xmlAttributeSort = doc.CreateAttribute(Constant.SORT);
                if (SortOrder.Ascending == sortOrder)
                {
                    xmlAttributeSort.Value = Constant.SORT_ASCENDING;
                }
                else
                {
                    xmlAttributeSort.Value = Constant.SORT_DESCENDING;
                }
                currentGroupNode.Attributes.Append(xmlAttributeSort);

                //どの列でソートされたかを記録
                XmlAttribute xmlAttributeSortedColumn = doc.CreateAttribute(Constant.SORTED_COLUMN);
                xmlAttributeSortedColumn.Value = Convert.ToString(e.Column);
                currentGroupNode.Attributes.Append(xmlAttributeSortedColumn);

                //ソートする前に選択していた項目の状態を復元
                for (int i = 0; i < selectedItemTitles.Count; i++)
                {
                    // Selection and focus are restored by looking up each remembered title in the
                    // re-sorted list.
                    int indexSelectItem = GetListViewItemIndexFromName((string)selectedItemTitles[i]);

                    listView.Items[indexSelectItem].Selected = true;
                     
                    if (inFocusTitle == (string)selectedItemTitles[i])
                    {
                        listView.Items[indexSelectItem].Focused = true;
                    }
                }

                // Sorting counts as a document change because the sort attributes were written.
                isUpdatedXmlNode = true;
                ChangeSaveEnabled(true);

                // 行の背景色の表示を調整
                UpdateListViewEvenRowColor();
            }
        }

        /// <summary>
        /// ラベルの編集完了時の処理を行うイベント ハンドラ
        /// </summary>
        private void listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // LabelEdit is turned off after every edit, so label editing starts only from a
            // double-click or from code.
            ChangeListLabel(e);
            listView.LabelEdit = false;
        }

        /// <summary>
        /// リスト ビュー コントロールがダブルクリックされたときの処理を行う
        /// イベント ハンドラ
        /// </summary>
        private void listView_DoubleClick(object sender, EventArgs e)
        {
            // Enables editing and starts it on the first selected item.
            listView.LabelEdit = true;
            listView.SelectedItems[0].BeginEdit();
        }

        /// <summary>
        /// リストビューをドラッグしたときの処理を行うイベント ハンドラ
        /// </summary>
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// リストビュー コントロール上でのドラッグ＆ドロップ
        /// 操作の処理を行うイベント ハンドラ
        /// </summary>
        private void listView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // ItemDragEventArgs.Item is the ListViewItem. Passing it to DoDragDrop with Move gives
            // the drag data that the tree's DragOver and DragDrop handlers look for.
            treeView.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        #endregion

        #region リッチ テキストボックス(richTextBox)のイベント関連メソッド

        /// <summary>
        /// リンクのクリックイベント ハンドラ
        /// </summary>
        void richTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // The text after the last '#' is taken as the target. For example, "label#target"
                // yields "target". With no '#', LastIndexOf returns -1, so the start is 0 and the
                // whole text is used.
                int linkStart = e.LinkText.LastIndexOf("#") + 1;
                string url = e.LinkText.Substring(linkStart);
                // Mono (Linux) の Process.Start(url) はブラウザを起動しないので、URL を xdg-open に渡す
                bool isUnix = Environment.OSVersion.Platform == PlatformID.Unix;
                // On Unix the URL is passed as the argument to xdg-open. Elsewhere the URL itself
                // is started, with empty arguments.
                System.Diagnostics.Process.Start(isUnix ? "xdg-open" : url, isUnix ? url : "");
            }
            catch (Exception ex)
            {
                // Any failure to start the link is reported in an error dialog instead of escaping
                // the handler.
                MessageBoxEx.Show(this, "エラーが発生しました。\n詳細：" + ex.Message, Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Memon関連メソッド

        /// <summary>
        /// Decides whether closing the form saves, prompts, or is cancelled when the memos have
        /// unsaved changes.
        /// </summary>
        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            // Nothing happens unless IsUpdated reports changes.
            if (IsUpdated())
            {
                // メモが変更されているとき

                if (IsManualSave())
                {
                    //手動保存のとき

                    if (DialogResult.Yes == MessageBoxEx.Show(this, "メモファイル「" + fileName + "」が変更されています。\n保存しますか？", "メモファイル保存の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        // In manual-save mode, the close is cancelled only if the user chose Yes
                        // and the save failed. Answering No closes without saving.
                        if (!SaveMemoFile(fileName))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else
                {
                    //自動保存のとき

                    if (!SaveMemoFile(fileName))
                    {
					    // In auto-save mode the file is saved without asking, and a failed save
					    // keeps the form open.
					    e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Asks for a memo box name and a parent folder, creates a folder with that name, and
        /// writes a starter file named after it. For example, folder F with name Work gives F, Work
        /// and Work.memon joined by FILE_PATH_SEPARATOR.
        /// </summary>
        private void CreateNewMemoFile()
        {
            MemoBoxForm memoBoxForm = new MemoBoxForm();
            if (DialogResult.OK == memoBoxForm.ShowDialog())
            {
                string memoBoxName = memoBoxForm.GetMemoBoxName();
                string memoBoxFolder = memoBoxForm.GetFolderPath() + Constant.FILE_PATH_SEPARATOR + memoBoxName;
                string memoFilePath = memoBoxFolder + Constant.FILE_PATH_SEPARATOR + memoBoxName + ".memon";

                Directory.CreateDirectory(memoBoxFolder);

                // The starter data is written as UTF-8, and append is false, so an existing file
                // of that name is overwritten. Open then loads the new file.
                StreamWriter writer = new StreamWriter(memoFilePath, false, Encoding.GetEncoding("UTF-8"));
                writer.Write(Constant.NEW_MEMO_FILE_DATA);
                writer.Close();

                Open(memoFilePath);
            }
        }

        /// <summary>
        /// Adds a new, uniquely titled, empty memo at the top of the current group, creates its
        /// content file, and starts editing its title in the list.
        /// </summary>
        private void CreateNewMemo()
        {
            if (doc != null)
            {
                // The memo being edited is saved before the list is rebuilt below.
                SaveMemo();

                string title = null;

                // A path without a separator means the top-level tree node, which maps to the
                // document element. Otherwise currentGroupNode is used as already set.
                if (treeView.SelectedNode.FullPath.IndexOf(treeView.PathSeparator) == -1)
                {
                    currentGroupNode = doc.DocumentElement;
                }

                // Tries titles NEW_MEMO + i for i from 1 up to GetMemoCount() + 1 and keeps the
                // first free one. For example, with numbers 1 and 2 taken, number 3 is used.
                for (int i = 1; i <= GetMemoCount() + 1; i++)
                {
                    title = Constant.NEW_MEMO + i;

                    if (!IsMemoTitleDuplicate(title, currentGroupNode))
                    {
                        break;
                    }
                }

                currentMemoNode = CreateXmlMemoNode(title, "1", Constant.ICONTYPE_STANDARD, "", null, null, null, null);

                // The new memo is inserted as the group's first child.
                currentGroupNode.InsertBefore(currentMemoNode, currentGroupNode.FirstChild);

                // The content file name is the MD5 hash of the title plus the current tick count,
                // with ".memo" added. File.Create returns an open stream, which is closed at once
                // so the empty file is not left locked.
                string memoFileName = ComputeMD5Hash(title + DateTime.Now.Ticks.ToString()) + ".memo";
                File.Create(memoBoxPath + Constant.FILE_PATH_SEPARATOR + memoFileName).Close();
                currentMemoNode.InnerText = memoFileName;

                // The list is rebuilt from the selected group, and the new item is selected,
                // focused, scrolled into view and put into label edit.
                RepaintListView(treeView.SelectedNode);
                listView.Focus();
                int index = GetListViewItemIndexFromName(title);
                if (index != -1)
                {
                    listView.Items[index].Selected = true;
                    listView.Items[index].Focused = true;
                    listView.LabelEdit = true;
                    listView.Items[index].BeginEdit();
                    listView.EnsureVisible(index);
                }

                isUpdatedXmlNode = true;
                ChangeSaveEnabled(true);
            }
        }

        /// <summary>
        /// Order matters: the memo is saved first, marked sticky in the XML, and then its sticky
        /// window is created from the saved content.
        /// </summary>
        private void ShowSticky()
        {
            SaveMemo();
            ChangeMemoType(MemoType.MEMO_TYPE_STICKY);
            
			CreateNewSticky();

            isUpdatedXmlNode = true;
            ChangeSaveEnabled(true);
        }

        /// <summary>
        /// 付箋を通常のメモに切り替えます。
        /// </summary>
        private void HideSticky()
        {
            // Marks the memo normal, then finds its sticky window by creation stamp and title,
            // unregisters it and closes it.
            ChangeMemoType(MemoType.MEMO_TYPE_NORMAL);

            string created = currentMemoNode.Attributes.GetNamedItem(Constant.CREATED).Value;
            string title = currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value;
            StickyForm stickyForm = stickyManager.GetStickyFromCreated(created, title);

            //付箋管理クラスの付箋リストから消す
            stickyManager.RemoveSticky(stickyForm);
            stickyForm.Close();

            toolStripEditButtonSticky.Checked = false;

            isUpdatedXmlNode = true;
            ChangeSaveEnabled(true);
        }

        /// <summary>
        /// 現在のメモを付箋として作成します。
        /// </summary>
        private void CreateNewSticky()
        {
            // The new sticky window is registered with stickyManager before its position and size
            // are set.
            StickyForm stickyFormNew = new StickyForm(stickyManager, currentMemoNode, this);
			//付箋リストに追加
            stickyManager.AddSticky(stickyFormNew);

            // If both x and y are stored, the window is placed there. Otherwise it is centred, and
            // its current Location is written back as new x and y attributes.
            if (currentMemoNode.Attributes.GetNamedItem("x") != null && currentMemoNode.Attributes.GetNamedItem("y") != null)
            {
                stickyFormNew.StartPosition = FormStartPosition.Manual;

                int x = Convert.ToInt32(currentMemoNode.Attributes.GetNamedItem("x").Value);
                int y = Convert.ToInt32(currentMemoNode.Attributes.GetNamedItem("y").Value);
                stickyFormNew.DesktopLocation = new Point(x, y);
            }
            else
            {
                stickyFormNew.StartPosition = FormStartPosition.CenterScreen;

                XmlAttribute xmlAttributeLocationX = doc.CreateAttribute("x");
                xmlAttributeLocationX.Value = stickyFormNew.Location.X.ToString();

                currentMemoNode.Attributes.Append(xmlAttributeLocationX);

                XmlAttribute xmlAttributeLocationY = doc.CreateAttribute("y");
                xmlAttributeLocationY.Value = stickyFormNew.Location.Y.ToString();

                currentMemoNode.Attributes.Append(xmlAttributeLocationY);
            }

            // Size follows the same rule: stored width and height are applied, otherwise the
            // window's current size is recorded.
            if (currentMemoNode.Attributes.GetNamedItem("width") != null && currentMemoNode.Attributes.GetNamedItem("height") != null)
            {
                int width = Convert.ToInt32(currentMemoNode.Attributes.GetNamedItem("width").Value);
                int height = Convert.ToInt32(currentMemoNode.Attributes.GetNamedItem("height").Value);
                stickyFormNew.Size = new Size(width, height);
            }
            else
            {
                XmlAttribute xmlAttributeWidth = doc.CreateAttribute("width");
                xmlAttributeWidth.Value = stickyFormNew.Width.ToString();

                currentMemoNode.Attributes.Append(xmlAttributeWidth);

                XmlAttribute xmlAttributeHeight = doc.CreateAttribute("height");
                xmlAttributeHeight.Value = stickyFormNew.Height.ToString();

                currentMemoNode.Attributes.Append(xmlAttributeHeight);
            }

            // The selected group's tree path is stored with the tree separator replaced by
            // FILE_PATH_SEPARATOR.
            XmlAttribute xmlAttributeCurrentGroup = doc.CreateAttribute(Constant.CURRENT_GROUP);
            xmlAttributeCurrentGroup.Value = treeView.SelectedNode.FullPath.Replace(treeView.PathSeparator, Constant.FILE_PATH_SEPARATOR);
            currentMemoNode.Attributes.Append(xmlAttributeCurrentGroup);

            //メモ書きを付箋にいれる
            stickyFormNew.Text = currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value; 
            // The content is read from the memo file named by the node's inner text, and the
            // background colour is copied from the editor.
            stickyFormNew.SetValue(LoadMemoFileInBox(currentMemoNode.InnerText));
            stickyFormNew.SetBackColor(richTextBox.BackColor);
            
            stickyFormNew.Show();
            stickyFormNew.Activate();
        }

        /// <summary>
        /// メモの属性 type の値を更新します。
        /// </summary>
        /// <param name="memoType">設定するメモの種類</param>
        private void ChangeMemoType(MemoType memoType)
        {
            // A fresh "type" attribute is created; appending it replaces any existing one.
            XmlAttribute xmlAttributeType = doc.CreateAttribute("type");

            if (memoType == MemoType.MEMO_TYPE_NORMAL)
            {
                xmlAttributeType.Value = "normal";
            }
            else if (memoType == MemoType.MEMO_TYPE_STICKY)
            {
                xmlAttributeType.Value = "sticky";
            }

            currentMemoNode.Attributes.Append(xmlAttributeType);
        }

        /// <summary>
        /// Adds a uniquely named group under the selected tree node, rebuilds that node's children
        /// from the XML, and starts editing the new group's label.
        /// </summary>
        private void CreateNewGroup()
        {
            if (doc != null)
            {
                string title = null;

                // For a top-level selection, the document element is used for the name check
                // below.
                if (treeView.SelectedNode.FullPath.IndexOf(treeView.PathSeparator) == -1)
                {
                    currentGroupNode = doc.DocumentElement;
                }

                //グループ名はユニークな名前を使う
                for (int i = 1; i <= GetGroupCount() + 1; i++)
                {
                    title = Constant.NEW_GROUP + i;

                    if (!IsGroupTitleDuplicate(title, currentGroupNode))
                    {
                        break;
                    }
                }

                XmlNode xmlGroupNode = CreateXmlGroupNode(title, "2", "true");
                string[] groupNames = treeView.SelectedNode.FullPath.Split(new Char[] { treeView.PathSeparator[0] });

                // currentGroupNode is looked up again from the selected node's path. The earlier
                // assignment therefore affects only the duplicate check above.
                currentGroupNode = GetXmlGroupNodeFromTreeNode(doc.DocumentElement.ChildNodes, groupNames, 1);

                currentGroupNode.AppendChild(xmlGroupNode);

                // BeginUpdate and EndUpdate suppress redrawing while the children are cleared and
                // rebuilt from the XML.
                treeView.BeginUpdate();

                treeView.SelectedNode.Nodes.Clear();
                RepaintTreeView(currentGroupNode, treeView.SelectedNode);

                treeView.EndUpdate();

                isUpdatedXmlNode = true;
                ChangeSaveEnabled(true);

                treeView.SelectedNode.Expand();

                // The new child is found by its title, selected, and put into label edit.
                for (int i = 0; i < treeView.SelectedNode.Nodes.Count; i++)
                {
                    TreeNode node = treeView.SelectedNode.Nodes[i];
                    if (node.Text == title)
                    {
                        treeView.SelectedNode = node;
                        treeView.LabelEdit = true;
                        treeView.SelectedNode.BeginEdit();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a detached group element with title, icon and open attributes. The caller must
        /// attach it to the document.
        /// </summary>
        private XmlNode CreateXmlGroupNode(string title, string icon, string open)
        {
            XmlNode xmlNodeNewGroup = doc.CreateElement(Constant.GROUP);

            XmlAttribute xmlAttributeGroupTitle = doc.CreateAttribute(Constant.TITLE);
            xmlAttributeGroupTitle.Value = title;
            XmlAttribute xmlAttributeGroupIcon = doc.CreateAttribute(Constant.ICON);
            xmlAttributeGroupIcon.Value = icon;
            XmlAttribute xmlAttributeGroupOpen = doc.CreateAttribute(Constant.OPEN);
            xmlAttributeGroupOpen.Value = open;

            xmlNodeNewGroup.Attributes.Append(xmlAttributeGroupTitle);
            xmlNodeNewGroup.Attributes.Append(xmlAttributeGroupIcon);
            xmlNodeNewGroup.Attributes.Append(xmlAttributeGroupOpen);

            return xmlNodeNewGroup;
        }

        /// <summary>
        /// メモファイルを開く処理を行います
        /// </summary>
        private void OpenMemoFile()
        {
            // A chosen ".xml" file is treated as the old format and converted first. A null path
            // means the conversion failed or was cancelled, and nothing is opened.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string openMemoFilePath = openFileDialog.FileName;
                if (".xml" == Path.GetExtension(openMemoFilePath))
                {
                    openMemoFilePath = ConvertMemoFile(openMemoFilePath);
                }
                if( openMemoFilePath != null) {
                    Open(openMemoFilePath);
                }
            }
        }

        /// <summary>
        /// 旧形式のメモファイルを変換します。
        /// </summary>
        /// <param name="fileName">変換前ファイルパス</param>
        /// <returns>変換後ファイルパス</returns>
        private string ConvertMemoFile(string fileName)
        {
            // The schema text is read from the embedded resource Resources.memon and used to
            // validate while reading. CheckCharacters false accepts characters that strict XML
            // checking would reject.
            XmlTextReader xtrReader = new XmlTextReader(new StringReader(Memon.Properties.Resources.memon));
            XmlReaderSettings xrsSettings = new XmlReaderSettings();
            xrsSettings.Schemas.Add(null, xtrReader);
            xrsSettings.ValidationType = ValidationType.Schema;
            xrsSettings.CheckCharacters = false;

            XmlReader xrReader = null;
            try
            {
                xrReader = XmlReader.Create(fileName, xrsSettings);
            }
            catch (IOException ex)
            {
                // If the file cannot be opened, the error is shown, the file is dropped from the
                // recent-files list, and the menu is rebuilt.
                MessageBoxEx.Show(this, "メモファイル「" + fileName + "」を開くことができませんでした。\n\n詳細 :\n" + ex.Message, Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                RemoveRecentlyMemoFile(fileName);
                UpdateMemuItemRecentlyMemoFile(this.toolStripMenuItemRecentlyMemoFile);

                return null;
            }

            // This local doc hides the form's doc field, so loading the old file does not replace
            // the open document.
            XmlDocument doc = new XmlDocument();
            try
            {
                // Load reads the whole file through the validating reader. Any parse or schema
                // error lands in the catch.
                doc.Load(xrReader);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, "このファイルは、Memonファイルではないか、壊れています。\n\n詳細 :\n" + ex.Message, Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                xrReader.Close();
                doc = null;
                return null;
            }

            xrReader.Close();

            // Cancelling here returns before any folder or file is written.
            if (DialogResult.Cancel == MessageBoxEx.Show(this, "指定したメモファイルをこのバージョンのMemonで利用するには、新しいデータ形式に変換する必要があります。\n変換後のデータは、指定したメモファイルと同一階層の同名フォルダ内に保存されます。\n変換しますか？", Constant.CAPTION_CONVERT_MEMO_FILE, MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
            {
                return null;
            }

            // The output folder sits beside the old file and takes its name. For example,
            // "notes.xml" gives a folder "notes" in the same directory.
            String memoBoxFolderPath = Path.GetDirectoryName(fileName) + Constant.FILE_PATH_SEPARATOR + Path.GetFileNameWithoutExtension(fileName);

            Directory.CreateDirectory(memoBoxFolderPath);
            // The two-argument overload receives the root element and the output folder. Only
            // after it runs is the same document saved, so the saved file includes whatever that
            // overload changed.
            ConvertMemoFile(doc.DocumentElement, memoBoxFolderPath);

            // The new file is named after the folder with ".memon" added, for example "notes"
            // inside folder "notes" becomes "notes.memon".
            String newFilePath = memoBoxFolderPath + Constant.FILE_PATH_SEPARATOR + Path.GetFileNameWithoutExtension(memoBoxFolderPath) + ".memon";

            doc.Save(newFilePath);

            // The caller opens this path.
            return newFilePath;
        }
		#endregion
	}
}
