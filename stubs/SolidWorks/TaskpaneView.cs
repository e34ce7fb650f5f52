// スタンドイン: CADホストのタスクペーンビュー TaskpaneView。
// ホストのタスクペーンの代わりに、渡されたウィンドウを枠付きの普通のウィンドウに入れて表示する。
using System;
using System.Windows.Forms;

namespace SolidWorks.Interop.sldworks
{
    public class TaskpaneView
    {
        /// <summary>タスクペーンの代わりのウィンドウ(タイトルはタブのツールチップ)</summary>
        internal readonly Form pane;

        internal TaskpaneView(string ToolTip)
        {
            pane = new Form { Text = ToolTip, ShowInTaskbar = false };
        }

        public bool DisplayWindowFromHandle(int Handle)
        {
            return Display(new IntPtr(Handle));
        }

        public bool DisplayWindowFromHandlex64(long Handle)
        {
            return Display(new IntPtr(Handle));
        }

        private bool Display(IntPtr handle)
        {
            Control c = Control.FromHandle(handle);
            if (c == null) return false;
            Form f = c as Form;
            if (f != null) f.TopLevel = false;
            pane.ClientSize = c.Size;
            c.Dock = DockStyle.Fill;
            pane.Controls.Add(c);
            pane.Show();
            return true;
        }

        public bool ShowView()
        {
            pane.Show();
            pane.Activate();
            return true;
        }

        public bool DeleteView()
        {
            pane.Controls.Clear();
            pane.Close();
            return true;
        }
    }
}
