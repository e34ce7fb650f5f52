using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.CreateBisector
{
    /// <summary>
    /// タスクペーンに登録するコントロールのベースになるフォーム
    /// </summary>
    public class TaskPanelForm : BaseForm
    {
        /// <summary>
        /// SolidWorksアプリケーションの取得(フォーム作成前にCreateBisectorのコンストラクタで設定済み)
        /// </summary>
        SldWorks _swApp = CreateBisector.swApp;

        /// <summary>
        /// タスクペインオブジェクト
        /// </summary>
        protected TaskpaneView _taskPanelObject = null;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public TaskPanelForm()
        {
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.FormClosed += new FormClosedEventHandler(this.TaskPanelForm_FormClosed);
        }

        /// <summary>
        /// フォームが閉じられたらタスクペインを削除する
        /// </summary>
        private void TaskPanelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _taskPanelObject.DeleteView();
            _taskPanelObject = null;
        }

        /// <summary>
        /// タスクペイン内に画面を表示する為のメソッド
        /// </summary>
        /// <param name="iconPath">アイコンイメージのファイル</param>
        public void Show(string iconPath)
        {
            if (_taskPanelObject == null)
            {
                _taskPanelObject = _swApp.CreateTaskpaneView2(iconPath, this.Text);
                //64bit対応
                if (IntPtr.Size == 4)
                {
                    _taskPanelObject.DisplayWindowFromHandle(this.Handle.ToInt32());
                }
                else
                {
                    _taskPanelObject.DisplayWindowFromHandlex64(this.Handle.ToInt64());
                }
                Show();
            }
            else
            {
                _taskPanelObject.ShowView();
            }
        }
    }
}
