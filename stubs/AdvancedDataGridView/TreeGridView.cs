// スタンドイン: ツリー表示付きの DataGridView のライブラリ AdvancedDataGridView(TreeGridView、TreeGridNode、
// TreeGridNodeCollection、TreeGridColumn)。どのレジストリにもないので、004 と 034 が使うものだけを書く。
// ノードはグリッドの行そのもので、親の最後の子孫の次の行に入る。畳んだノードの子孫の行は非表示にする。
// ツリー列のセルは階層の分だけ字下げし、子を持つノードに開閉の印(クリックで開閉)を描く。
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    public class TreeGridView : DataGridView
    {
        public TreeGridView()
        {
            Nodes = new TreeGridNodeCollection(this, null);
        }

        /// <summary>最上位のノード</summary>
        public TreeGridNodeCollection Nodes { get; private set; }

        /// <summary>ノードの画像(使わない)</summary>
        public ImageList ImageList { get; set; }

        /// <summary>現在の行のノード(なければ null)</summary>
        public TreeGridNode CurrentNode
        {
            get { return CurrentRow as TreeGridNode; }
        }

        /// <summary>行番号のノード</summary>
        public TreeGridNode GetNodeForRow(int index)
        {
            return Rows[index] as TreeGridNode;
        }
    }

    public class TreeGridNode : DataGridViewRow
    {
        internal TreeGridView grid;

        public TreeGridNode()
        {
            Nodes = new TreeGridNodeCollection(null, this);
        }

        /// <summary>子ノード</summary>
        public TreeGridNodeCollection Nodes { get; private set; }

        /// <summary>親ノード(最上位は null)</summary>
        public TreeGridNode Parent { get; internal set; }

        public bool IsExpanded { get; private set; }

        /// <summary>階層(最上位は 0)</summary>
        public int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        /// <summary>グリッドの行番号</summary>
        public int RowIndex
        {
            get { return Index; }
        }

        /// <summary>子を表示する。開いたときだけ true</summary>
        public bool Expand()
        {
            if (IsExpanded) return false;
            IsExpanded = true;
            ShowChildren();
            return true;
        }

        /// <summary>子孫を隠す。畳んだときだけ true</summary>
        public bool Collapse()
        {
            if (!IsExpanded) return false;
            IsExpanded = false;
            foreach (TreeGridNode n in Descendants()) n.Visible = false;
            return true;
        }

        internal void ShowChildren()
        {
            foreach (TreeGridNode n in Nodes)
            {
                n.Visible = Visible;
                if (n.IsExpanded) n.ShowChildren();
            }
        }

        internal IEnumerable<TreeGridNode> Descendants()
        {
            return Nodes.SelectMany(n => new[] { n }.Concat(n.Descendants()));
        }
    }

    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        private readonly List<TreeGridNode> list = new List<TreeGridNode>();
        private readonly TreeGridView view;
        private readonly TreeGridNode owner;

        internal TreeGridNodeCollection(TreeGridView view, TreeGridNode owner)
        {
            this.view = view;
            this.owner = owner;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public TreeGridNode this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>ノードを末尾に加え、グリッドでは親の最後の子孫の次の行に入れる</summary>
        public void Add(TreeGridNode node)
        {
            TreeGridView grid = view ?? owner.grid;
            TreeGridNode last = owner == null ? null : owner.Descendants().LastOrDefault() ?? owner;
            node.Parent = owner;
            node.grid = grid;
            list.Add(node);
            if (node.Cells.Count == 0) node.CreateCells(grid);
            grid.Rows.Insert(last == null ? grid.Rows.Count : last.Index + 1, node);
            node.Visible = owner == null || (owner.IsExpanded && owner.Visible);
        }

        /// <summary>ノードをその子孫の行とともに取り除く</summary>
        public bool Remove(TreeGridNode node)
        {
            if (!list.Remove(node)) return false;
            foreach (TreeGridNode n in node.Descendants().Reverse().Concat(new[] { node })) node.grid.Rows.Remove(n);
            return true;
        }

        public IEnumerator<TreeGridNode> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>ツリーを描く列</summary>
    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        public TreeGridColumn()
        {
            CellTemplate = new TreeGridCell();
        }

        /// <summary>ノードの既定の画像(使わない)</summary>
        public Image DefaultNodeImage { get; set; }
    }

    /// <summary>ツリー列のセル: 階層の字下げと開閉の印</summary>
    public class TreeGridCell : DataGridViewTextBoxCell
    {
        private const int INDENT = 16;

        private int Indent
        {
            get { return OwningRow is TreeGridNode ? ((TreeGridNode)OwningRow).Level * INDENT + INDENT : 0; }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle,
                paintParts & ~DataGridViewPaintParts.ContentForeground);
            TreeGridNode node = OwningRow as TreeGridNode;
            if (node == null) return;
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            Rectangle text = new Rectangle(cellBounds.X + Indent, cellBounds.Y, cellBounds.Width - Indent, cellBounds.Height);
            TextRenderer.DrawText(graphics, (string)formattedValue, cellStyle.Font, text, selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (node.Nodes.Count > 0)
            {
                Rectangle box = new Rectangle(cellBounds.X + Indent - INDENT + 3, cellBounds.Y + cellBounds.Height / 2 - 4, 8, 8);
                graphics.DrawRectangle(Pens.Gray, box);
                graphics.DrawLine(Pens.Black, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
                if (!node.IsExpanded) graphics.DrawLine(Pens.Black, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
            }
        }

        /// <summary>開閉の印のクリックで開閉する</summary>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            TreeGridNode node = OwningRow as TreeGridNode;
            if (node != null && node.Nodes.Count > 0 && e.X < Indent && e.X >= Indent - INDENT)
            {
                if (!node.Collapse()) node.Expand();
            }
            base.OnMouseDown(e);
        }
    }
}
