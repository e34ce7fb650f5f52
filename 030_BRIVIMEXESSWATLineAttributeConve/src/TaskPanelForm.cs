/*
 * Hosts this borderless, taskbar-hidden form inside a SolidWorks task pane, using the SldWorks
 * instance held by LineAttributeConvert. Show(iconPath) creates the pane view on the first call
 * and attaches this form's window handle to it. Later calls only re-show that view. Closing the
 * form deletes the view and clears the field, so the next Show builds a new one.
 */
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using System.ComponentModel;
using System.Drawing;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.LineAttributeConvert
{
    /// <summary>
    /// タスクペーンに登録するコントロールのベースになるフォーム
    /// </summary>
    public class TaskPanelForm : BaseForm
    {
        /// <summary>
        /// SolidWorksアプリケーションの取得
        /// </summary>
        SldWorks _swApp = LineAttributeConvert.swApp;

        /// <summary>
        /// タスクペインオブジェクト
        /// </summary>
        protected TaskpaneView _taskPanelObject = null;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public TaskPanelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームで閉じるボタンが押された時用のメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskPanelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _taskPanelObject.DeleteView();
            // Clearing the field sends the next Show(iconPath) down the creation branch instead of
            // calling ShowView on a deleted view.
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

                // Is32Bit is true when IntPtr.Size is 4. In a 64-bit process ToInt32 can overflow
                // on a large handle, so that case uses the x64 call with ToInt64.
                if (Util.Is32Bit)
                {
                    _taskPanelObject.DisplayWindowFromHandle(this.Handle.ToInt32());
                }
                else
                {
                    _taskPanelObject.DisplayWindowFromHandlex64(this.Handle.ToInt64());
                }

                // This calls the parameterless base Show, not this overload, to make the form
                // visible. Reading Handle above has already created the window.
                Show();
            }
            else
            {
                _taskPanelObject.ShowView();
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskPanelForm));
            this.SuspendLayout();
            // 
            // this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "TaskPanelForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TaskPanelForm_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
