using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// タスクペーンに登録するコントロールのベースになるフォーム(060～065 が共有する)
    /// </summary>
    public class TaskPanelForm : BaseForm
    {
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
        /// <param name="swApp">SLDWORKSオブジェクト</param>
        /// <param name="iconPath">アイコンイメージのファイル</param>
        public void Show(SldWorks swApp, string iconPath)
        {
            if (_taskPanelObject == null)
            {
                _taskPanelObject = swApp.CreateTaskpaneView2(iconPath, this.Text);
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
