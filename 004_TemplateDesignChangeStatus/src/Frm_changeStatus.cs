/*
 * Shows a component list as an editable tree of suppression and display checkboxes and writes the
 * choices back into the same list the caller passed in. On load, func_CreateNode turns the flat,
 * level-tagged list into nested tree rows, then a preorder walk copies each entry's status into
 * its row. On confirm, another preorder walk copies the rows back, and both walks use the shared
 * nodeCount as the list index. Checkbox clicks cascade the new value to descendants, in some cases
 * to ancestors, and to matching rows under same-named branches. Closing without confirming asks
 * before discarding edits.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TemplateDesign.Common;

namespace TemplateDesign.ChangeStatus
{
    public partial class Frm_changeStatus : Form
    {
        SldWorks swApp;
        Cls_Sw clsSW;
        /// <summary>
        /// Flat list in which entry 0 is the tree root and each later entry's level gives its
        /// depth. The tree rows mirror it in list order, and a successful save rewrites its
        /// statusInfo in place.
        /// </summary>
        public ComponentTree.ComponentTree changeAfterCompsInfo;

        /// <summary>
        /// Becomes true only after btn_Enter_Click has saved every row, so the caller can tell a
        /// confirmed close from a cancel.
        /// </summary>
        public bool isSetting = false;
        /// <summary>
        /// Stays true until Load has built and filled the tree, so CellContentClick ignores events
        /// raised while rows are being populated.
        /// </summary>
        bool isfirst = true;

        /// <summary>
        /// Running list index shared by the preorder save and load walks; it is reset to 0 at the
        /// root and incremented once per visited child row.
        /// </summary>
        int nodeCount;
        private const int D_MODEL_IDX = 0;          //モデル名
        private const int D_SUPPRESS_IDX = 1;       //抑制
        private const int D_DISP_IDX = 2;           //表示

        /// <summary>
        /// Reused buffer holding the path from the topmost named ancestor down to the last clicked
        /// row.
        /// </summary>
        List<AdvancedDataGridView.TreeGridNode> nodeList = new List<AdvancedDataGridView.TreeGridNode>();

        public Frm_changeStatus(ComponentTree.ComponentTree comps)
        {
            InitializeComponent();
            clsSW = new Cls_Sw();
            swApp = clsSW._swApp;
            changeAfterCompsInfo = comps;
        }


        /// <summary>
        /// Builds entry 0 as the only top-level row with default cells and hangs the later entries
        /// beneath it. Only then are the defaults overwritten with the stored status.
        /// </summary>
        private void Frm_changeStatus_Load(object sender, EventArgs e)
        {

            AdvancedDataGridView.TreeGridNode node = new AdvancedDataGridView.TreeGridNode();
            tgv_CompTree.Nodes.Add(node);

            node.Cells[D_MODEL_IDX].Value = $"{changeAfterCompsInfo[0].compName}({changeAfterCompsInfo[0].configration})";
            node.Cells[D_SUPPRESS_IDX].Value = "0";
            node.Cells[D_DISP_IDX].Value = "1";

            // Starts at index 1 with parent level 0, so the walk stops at the first later entry
            // whose level is 0 or lower; the return value is unused here.
            func_CreateNode(node, 1, 0);
            node.Expand();

            // Must run after func_CreateNode, since it assumes every list entry already has a row
            // in the same preorder position.
            setStatusDataAllNodes(tgv_CompTree.Nodes[0]);
            isfirst = false;
        }

        /// <summary>
        /// On any exception from the save walk the form stays open with an error, and entries
        /// already written before the failure keep their new values.
        /// </summary>
        private void btn_Enter_Click(object sender, EventArgs e)
        {
            bool flg = true;

            try
            {
                saveStatusDataAllNodes(tgv_CompTree.Nodes[0]);
            }
            catch
            {
                flg = false;
                Cls_Message.ShowErrorMessage("ステータス変更", "ステータス情報の設定に失敗しました。");
            }

            if (flg)
            {
                this.isSetting = true;

                Cls_Message.ShowOKMessage("ステータス変更", "ステータス情報の設定を完了しました。");
                // Unhooks the closing handler so the unsaved-changes prompt is skipped for this
                // confirmed close.
                this.FormClosing -= Frm_changeStatus_FormClosing;
                this.Close();
            }




        }



        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs for both the close button and the window's own close; answering No keeps the form
        /// and its edits open.
        /// </summary>
        private void Frm_changeStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits a pending cell edit before the prompt, so the grid is not left mid-edit.
            tgv_CompTree.EndEdit();

            if (Cls_Message.ShowYesNoMessage("確認", $"設定が保存されていません。{Environment.NewLine}入力値がリセットされますがよろしいですか？") == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Computes the new value itself by inverting the stored "0"/"1" string, then applies three
        /// steps in order: the row, its descendants and ancestors, then same-named branches. Any
        /// exception is swallowed, leaving whatever steps already ran in effect.
        /// </summary>
        private void tgv_CompTree_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isfirst == true || e.ColumnIndex == D_MODEL_IDX)
                    return;

                AdvancedDataGridView.TreeGridNode selfnode = tgv_CompTree.GetNodeForRow(e.RowIndex);   //チェックボックスがクリックされたノード
                bool value = !func_GetNodeCheck(selfnode, e.ColumnIndex);

                //自身のcheck状態を設定する。
                func_SetNodeCheck(selfnode, e.ColumnIndex, value);

                //全ノードのcheck状態を設定する。
                func_ReflectCheckAllNodes(selfnode, e.ColumnIndex, value);

                //同一ノードの設定を反映させる。
                func_SetSameNodeSuppression(selfnode, e.ColumnIndex, value);

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Consumes entries from idx onward as children of parentNode and returns the index of the
        /// last entry it used, so the caller can skip past that subtree. An entry whose level is
        /// not above level ends the run, one followed by a deeper entry recurses with its own
        /// level, and one followed by a shallower entry is added and ends the run. With levels
        /// 0,1,2,2,1, entry 1 recurses, entries 2 and 3 become its children and 3 is returned, and
        /// entry 4 becomes a second child of the root.
        /// </summary>
        private int func_CreateNode(AdvancedDataGridView.TreeGridNode parentNode, int idx, int level)
        {
            bool roopEndFlag = false;
            int beforeLevel = level;
            int endidx = 0;
            AdvancedDataGridView.TreeGridNode node = null;

            for (int i = idx; i < changeAfterCompsInfo.Count; i++)
            {
                if (beforeLevel >= changeAfterCompsInfo[i].level)
                {
                    endidx = i - 1;
                    roopEndFlag = true;
                    break;

                }

                if (i == changeAfterCompsInfo.Count - 1 || changeAfterCompsInfo[i].level == changeAfterCompsInfo[i + 1].level)
                {
                    node = new AdvancedDataGridView.TreeGridNode();
                    parentNode.Nodes.Add(node);
                    node.Cells[D_MODEL_IDX].Value = $"{changeAfterCompsInfo[i].compName}({changeAfterCompsInfo[i].configration})";
                    node.Cells[D_SUPPRESS_IDX].Value = "0";
                    node.Cells[D_DISP_IDX].Value = "1";

                }
                else if (changeAfterCompsInfo[i].level < changeAfterCompsInfo[i + 1].level)
                {
                    node = new AdvancedDataGridView.TreeGridNode();
                    parentNode.Nodes.Add(node);
                    node.Cells[D_MODEL_IDX].Value = $"{changeAfterCompsInfo[i].compName}({changeAfterCompsInfo[i].configration})";
                    node.Cells[D_SUPPRESS_IDX].Value = "0";
                    node.Cells[D_DISP_IDX].Value = "1";
                    endidx = func_CreateNode(node, i + 1, changeAfterCompsInfo[i].level);

                    // The loop's i++ then moves to the first entry after the child's subtree.
                    i = endidx;
                }
                else
                {
                    node = new AdvancedDataGridView.TreeGridNode();
                    parentNode.Nodes.Add(node);
                    node.Cells[D_MODEL_IDX].Value = $"{changeAfterCompsInfo[i].compName}({changeAfterCompsInfo[i].configration})";
                    node.Cells[D_SUPPRESS_IDX].Value = "0";
                    node.Cells[D_DISP_IDX].Value = "1";

                    endidx = i;
                    roopEndFlag = true;
                    break;
                }

            }

            // Reaching the end of the list means every remaining entry was consumed.
            if (!roopEndFlag)
                endidx = changeAfterCompsInfo.Count - 1;


            return endidx;
        }








        /// <summary>
        /// Only the exact string "0" reads as unchecked; any other value reads as checked.
        /// </summary>
        private bool func_GetNodeCheck(AdvancedDataGridView.TreeGridNode node, int colIdx)
        {
            if (Cls_Utility.func_ValueToString(node.Cells[colIdx].Value) == "0")
                return func_ChangeChBoxData("0");
            else
                return func_ChangeChBoxData("1");
        }

        private void func_SetNodeCheck(AdvancedDataGridView.TreeGridNode node, int colIdx, bool check)
        {
            node.Cells[colIdx].Value = func_ChangeChBoxData(check);
        }

        /// <summary>
        /// Produces the same "0"/"1" strings the checkbox columns use as FalseValue and TrueValue.
        /// </summary>
        private string func_ChangeChBoxData(bool check)
        {
            if (check == false)
                return "0";
            else
                return "1";
        }
        private bool func_ChangeChBoxData(string check)
        {
            if (check == "1")
                return true;
            else
                return false;
        }


        /// <summary>
        /// チェックボックスが切り替えられた時に、全ノードのcheck状態を設定する
        /// </summary>
        private void func_ReflectCheckAllNodes(AdvancedDataGridView.TreeGridNode selfNode, int colIdx, bool check)
        {
            //子要素を取得して、同じcheck状態に設定する。
            if (selfNode.Nodes.Count > 0)
                func_CheckChildNodes(selfNode, colIdx, check);

            //親要素も状態を取得して反映する

            //表示にチェックが入ったときは親要素もtrue
            if (colIdx == D_DISP_IDX && check)
                func_CheckParentNodes(selfNode, colIdx, check);
            else if (colIdx == D_SUPPRESS_IDX && !check)
                func_CheckParentNodes(selfNode, colIdx, check);

        }

        /// <summary>
        /// チェックボックスに合わせて、親要素を設定する
        /// </summary>
        private void func_CheckParentNodes(AdvancedDataGridView.TreeGridNode selfNode, int colIdx, bool check)
        {
            // Walks up through every ancestor until Parent is null, and keeps climbing even when
            // an ancestor already holds the value.
            var node = selfNode.Parent;
            if (node != null)
            {
                if (func_GetNodeCheck(node, colIdx) != check)
                {
                    func_SetNodeCheck(node, colIdx, check);
                }

                func_CheckParentNodes(node, colIdx, check);
            }

        }

        /// <summary>
        /// チェックボックスに合わせて、子要素を設定する
        /// </summary>
        private void func_CheckChildNodes(AdvancedDataGridView.TreeGridNode selfNode, int colIdx, bool check)
        {
            // Sets every descendant to the same value, depth first, regardless of each child's
            // current state.
            foreach (AdvancedDataGridView.TreeGridNode nd in selfNode.Nodes)
            {


                func_SetNodeCheck(nd, colIdx, check);

                if (nd.Nodes.Count > 0)
                {
                    func_CheckChildNodes(nd, colIdx, check);
                }

            }
        }


        /// <summary>
        /// 自身のノードと以下の子ノードに対して、抑制状態を設定する
        /// </summary>
        private void saveStatusDataAllNodes(AdvancedDataGridView.TreeGridNode selfNode)
        {
            // Resetting here makes the root row write entry 0. The child walk below must visit
            // rows in the order func_CreateNode added them, or statuses land on the wrong entries.
            nodeCount = 0;
            saveStatusData(selfNode);

            if (selfNode.Nodes.Count > 0)
            {
                saveStatusDataAllChildNodes(selfNode);
            }
        }

        /// <summary>
        /// 自身のノードの子ノードに対して、抑制状態を設定する
        /// </summary>
        private void saveStatusDataAllChildNodes(AdvancedDataGridView.TreeGridNode selfNode)
        {
            foreach (AdvancedDataGridView.TreeGridNode nd in selfNode.Nodes)
            {
                nodeCount++;
                saveStatusData(nd);

                if (nd.Nodes.Count > 0)
                {
                    saveStatusDataAllChildNodes(nd);
                }
            }
        }

        /// <summary>
        /// 対象のノードに対して抑制状態を設定する
        /// </summary>
        private void saveStatusData(AdvancedDataGridView.TreeGridNode node)
        {
            // The cast expects the cell to hold a string; an exception here reaches
            // btn_Enter_Click's catch.
            if ((string)node.Cells[D_SUPPRESS_IDX].Value == "1")
            {
                changeAfterCompsInfo[nodeCount].statusInfo.isSuppres = true;
            }
            else
            {
                changeAfterCompsInfo[nodeCount].statusInfo.isSuppres = false;
            }

            // A checked display box means not hidden, so the flag is inverted when stored.
            if ((string)node.Cells[D_DISP_IDX].Value == "1")
            {
                changeAfterCompsInfo[nodeCount].statusInfo.isHidden = false;
            }
            else
            {
                changeAfterCompsInfo[nodeCount].statusInfo.isHidden = true;
            }

        }

        /// <summary>
        /// 自身のノードと以下の子ノードに対して、抑制状態を設定する
        /// </summary>
        private void setStatusDataAllNodes(AdvancedDataGridView.TreeGridNode selfNode)
        {
            nodeCount = 0;
            // The child walk increments the field before each row, keeping row order and list
            // index in step.
            setChangeAfterCompsData(selfNode, nodeCount);

            if (selfNode.Nodes.Count > 0)
            {
                setStatusDataAllChildNodes(selfNode);
            }
        }

        /// <summary>
        /// 自身のノードの子ノードに対して、抑制状態を設定する
        /// </summary>
        private void setStatusDataAllChildNodes(AdvancedDataGridView.TreeGridNode selfNode)
        {
            foreach (AdvancedDataGridView.TreeGridNode nd in selfNode.Nodes)
            {
                nodeCount++;
                setChangeAfterCompsData(nd, nodeCount);

                if (nd.Nodes.Count > 0)
                {
                    setStatusDataAllChildNodes(nd);
                }
            }
        }

        /// <summary>
        /// 対象のノードに対して抑制状態を設定する
        /// </summary>
        private void setChangeAfterCompsData(AdvancedDataGridView.TreeGridNode node, int nodeCount)
        {
            // Inverse of saveStatusData: isSuppres maps straight to the suppress box and isHidden
            // maps inverted to the display box.
            if (changeAfterCompsInfo[nodeCount].statusInfo.isSuppres == true)
            {
                node.Cells[D_SUPPRESS_IDX].Value = "1";
            }
            else
            {
                node.Cells[D_SUPPRESS_IDX].Value = "0";
            }

            if (changeAfterCompsInfo[nodeCount].statusInfo.isHidden == false)
            {
                node.Cells[D_DISP_IDX].Value = "1";
            }
            else
            {
                node.Cells[D_DISP_IDX].Value = "0";
            }
        }








        /// <summary>
        /// 1行に対して、異なるパスの同一部品のノードに対して抑制状態を設定する
        /// </summary>
        private void func_SetSameNodeSuppression(AdvancedDataGridView.TreeGridNode selfNode, int colIdx, bool isSuppress)
        {
            // The flag carries the new value for whichever column was clicked, suppression or
            // display.
            nodeList.Clear();
            for (var node = selfNode; node != null; node = node.Parent)
            {
                // Rows with an empty model name are left out of the path.
                if (Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value) == "")
                    continue;
                nodeList.Add(node);
            }

            // After reversing, nodeList[0] is the topmost named ancestor and the last entry is the
            // clicked row.
            nodeList.Reverse();

            // Starts at level 1 from the top of the path, so matching begins at the root of the
            // clicked branch.
            SetNodeSuppression(nodeList[0], colIdx, isSuppress, 1);
        }


        /// <summary>
        /// Walks down from the top of the path. At each depth it follows only rows named like
        /// nodeList[level - 1] whose children match that path row's children in count and in name
        /// order. For the path Top, SubA, Part, a second SubA under Top with the same children has
        /// its Part row set too. Only the matching row's cell changes here; its own children and
        /// parents are not cascaded.
        /// </summary>
        private void SetNodeSuppression(AdvancedDataGridView.TreeGridNode node, int colIdx, bool isSuppress, int level)
        {
            string thisName = Cls_Utility.func_ValueToString(node.Cells[D_MODEL_IDX].Value);
            string levelName = Cls_Utility.func_ValueToString(nodeList[level - 1].Cells[D_MODEL_IDX].Value);

            if (thisName == levelName)
            {
                // This only applies when the clicked row is at least three deep, and it writes the
                // clicked column.
                if (level == nodeList.Count && level > 2)
                {
                    if (isSuppress)
                        node.Cells[colIdx].Value = "1";
                    else
                        node.Cells[colIdx].Value = "0";
                }
                else
                {
                    //子要素を持っていない場合、抜ける
                    if (node.Nodes.Count == 0)
                        return;

                    //子要素の数が異なる場合、抜ける
                    if (node.Nodes.Count != nodeList[level - 1].Nodes.Count)
                        return;

                    //子要素のファイル名が異なる場合、抜ける
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        var childName = Cls_Utility.func_ValueToString(node.Nodes[i].Cells[D_MODEL_IDX].Value);
                        var levelChildName = Cls_Utility.func_ValueToString(nodeList[level - 1].Nodes[i].Cells[D_MODEL_IDX].Value);
                        if (childName != levelChildName)
                            return;
                    }

                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        // Every child is tried, and the name check at the next level filters out
                        // those off the path.
                        SetNodeSuppression(node.Nodes[i], colIdx, isSuppress, level + 1);
                    }
                }
            }
        }

    }
}
