// スタンドイン: CADホストのページ上のウィンドウ PropertyManagerPageWindowFromHandle。
// 渡されたウィンドウ(プロジェクトのフォーム)をページの代わりのウィンドウに入れる。
using System;
using System.Windows.Forms;

namespace SolidWorks.Interop.sldworks
{
    public class PropertyManagerPageWindowFromHandle
    {
        private readonly Form window;

        internal PropertyManagerPageWindowFromHandle(Form window)
        {
            this.window = window;
        }

        public bool SetWindowHandlex64(long Handle)
        {
            Control c = Control.FromHandle(new IntPtr(Handle));
            if (c == null) return false;
            Form f = c as Form;
            if (f != null) f.TopLevel = false;
            window.ClientSize = c.Size;
            c.Dock = DockStyle.Fill;
            window.Controls.Add(c);
            c.Visible = true;
            return true;
        }
    }
}
