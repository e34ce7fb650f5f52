// スタンドイン: CADホストのプロパティマネージャーページ PropertyManagerPage2。
// ホストのページの代わりに、ページのタイトルを付けた普通のウィンドウに、載せたウィンドウを入れて表示する。
// 閉じるとき(Close、またはウィンドウを閉じたとき)にハンドラの OnClose、AfterClose を呼ぶ。
using System.Windows.Forms;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;

namespace SolidWorks.Interop.sldworks
{
    public class PropertyManagerPage2
    {
        /// <summary>ページの代わりのウィンドウ</summary>
        internal readonly Form window;
        private readonly IPropertyManagerPage2Handler9 handler;
        private int reason = (int)swPropertyManagerPageCloseReasons_e.swPropertyManagerPageClose_Cancel;
        private bool closed;

        internal PropertyManagerPage2(string Title, IPropertyManagerPage2Handler9 handler)
        {
            this.handler = handler;
            window = new Form { Text = Title, ShowInTaskbar = false };
            window.FormClosing += (s, e) =>
            {
                closed = true;
                handler.OnClose(reason);
            };
            window.FormClosed += (s, e) => handler.AfterClose();
        }

        /// <summary>コントロールを追加する。ウィンドウを載せるコントロールだけを扱う</summary>
        public object AddControl2(int Id, short ControlType, string Caption, short LeftAlign, int Options, string Tip)
        {
            return ControlType == (short)swPropertyManagerPageControlType_e.swControlType_WindowFromHandle
                ? new PropertyManagerPageWindowFromHandle(window) : null;
        }

        /// <summary>表示する(ハンドラの AfterActivation を呼ぶ)</summary>
        public int Show2(int Options)
        {
            window.Show();
            handler.AfterActivation();
            return 0;
        }

        /// <summary>閉じる(Okay=false は取り消し)。閉じたあとは何もしない</summary>
        public void Close(bool Okay)
        {
            if (closed) return;
            reason = (int)(Okay ? swPropertyManagerPageCloseReasons_e.swPropertyManagerPageClose_Okay
                                : swPropertyManagerPageCloseReasons_e.swPropertyManagerPageClose_Cancel);
            window.Close();
        }
    }
}
