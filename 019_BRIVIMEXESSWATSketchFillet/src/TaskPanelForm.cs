/*
 * A borderless form with no taskbar entry that is embedded in a SolidWorks task pane. The first
 * Show creates the pane view and hands it the window handle, using the 32-bit or 64-bit call as
 * Util reports. Later calls only re-show that view. Closing the form deletes the view and clears
 * the field, so the next Show builds a new pane.
 */
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.SketchFillet
{
    public class TaskPanelForm : BaseForm
    {
        protected TaskpaneView _taskPanelObject;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Copied from the static field when the form is constructed.
        /// </summary>
        SldWorks _swApp = SketchFillet.swApp;

        public TaskPanelForm()
        {
            InitializeComponent();
        }

        private void TaskPanelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _taskPanelObject.DeleteView();
            _taskPanelObject = null;
        }

        public void Show(string iconPath)
        {
            if (_taskPanelObject == null)
            {
                // The form's Text is passed to CreateTaskpaneView2 together with the icon path.
                _taskPanelObject = _swApp.CreateTaskpaneView2(iconPath, Text);
                //64bit対応
                if (Util.Is32Bit)
                {
                    _taskPanelObject.DisplayWindowFromHandle(Handle.ToInt32());
                }
                else
                {
                    _taskPanelObject.DisplayWindowFromHandlex64(Handle.ToInt64());
                }
                base.Show();
            }
            else
            {
                _taskPanelObject.ShowView();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskPanelForm));
            SuspendLayout();
            // 
            // TaskPanelForm
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = null;
            ControlBox = false;
            Font = null;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = null;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "TaskPanelForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(TaskPanelForm_FormClosed);
            ResumeLayout(false);
        }
    }
}
