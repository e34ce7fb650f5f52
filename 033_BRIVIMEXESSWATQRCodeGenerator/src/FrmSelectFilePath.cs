/*
 * Lets the user fill in the path of a part or assembly file, either typed or taken from the active
 * SolidWorks document, and hands it back through the public retFilePath field. The opener reads
 * that field in its FormClosed handler. OK copies the text box into the field and closes, while
 * Cancel closes with the field still holding the empty string the constructor set. The fetch
 * button finds a component from the active drawing view or the current selection. It puts that
 * component's path in the box only when the extension is .sldprt or .sldasm and the file exists.
 */
namespace BRIVIMEX.ES.SWAT.QRCodeGenerator
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using Message = BRIVIMEX.ES.SWAT.Common.Message;

    public class FrmSelectFilePath : Form
    {
        private IContainer components;
        private Button btn_Cancel;
        private Button btn_GetFromFM;
        private Button btn_OK;
        private Label label1;
        /// <summary>
        /// Result read by the opener after this form closes; it stays empty unless OK is pressed
        /// with a non-empty path.
        /// </summary>
        public string retFilePath;
        public SolidWorks.Interop.sldworks.SldWorks swApp;
        private TextBox txt_CompPath;

        /// <summary>
        /// retFilePath starts empty, so closing by Cancel or by the window's close box hands back
        /// an empty string.
        /// </summary>
        public FrmSelectFilePath(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            this.swApp = _swApp;
            this.retFilePath = "";
            this.InitializeComponent();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Needs an active document with type code 3, which is then cast to DrawingDoc, and an
        /// active drawing view. If the view's root drawing component has children, exactly one
        /// object must be selected, of selection type 20, and it must be a DrawingComponent.
        /// Otherwise the first visible component of the view is used. The chosen component's path
        /// is then checked by extension and on disk, and exceptions from the API calls end the
        /// handler with no message.
        /// </summary>
        private void btn_GetPathFromFM_Click(object sender, EventArgs e)
        {
            SolidWorks.Interop.sldworks.ModelDoc2 item = null;
            try
            {
                item = this.swApp.ActiveDoc as SolidWorks.Interop.sldworks.ModelDoc2;
                if ((item != null) && (item.GetType() == 3))
                {
                    SolidWorks.Interop.sldworks.View activeDrawingView;
                    SolidWorks.Interop.sldworks.DrawingDoc doc = (SolidWorks.Interop.sldworks.DrawingDoc)item;
                    SolidWorks.Interop.sldworks.DrawingComponent drawingComponent = null;
                    SolidWorks.Interop.sldworks.SelectionMgr iSelectionManager = item.ISelectionManager;
                    if ((activeDrawingView = (SolidWorks.Interop.sldworks.View)doc.ActiveDrawingView) != null)
                    {
                        SolidWorks.Interop.sldworks.DrawingComponent rootDrawingComponent = activeDrawingView.RootDrawingComponent;
                        SolidWorks.Interop.sldworks.Component2 component = null;
                        if (rootDrawingComponent != null)
                        {
                            if (rootDrawingComponent.GetChildrenCount() > 0)
                            {
                                object[] children = (object[])rootDrawingComponent.GetChildren();
                                if (iSelectionManager.GetSelectedObjectCount2(0) == 1)
                                {
                                    if (iSelectionManager.GetSelectedObjectType3(1, 0) == 20)
                                    {
                                        var selectedComponent = iSelectionManager.GetSelectedObjectsComponent4(1, 0);
                                        drawingComponent = selectedComponent as SolidWorks.Interop.sldworks.DrawingComponent;
                                        if (drawingComponent != null)
                                        {
                                            component = drawingComponent.Component;
                                        }
                                        else
                                        {
                                            Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_003);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_027);
                                        return;
                                    }
                                }
                                else
                                {
                                    Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_004);
                                    return;
                                }
                            }
                            else
                            {
                                // With no child components, the first entry of
                                // GetVisibleComponents is taken as the component.
                                component = (SolidWorks.Interop.sldworks.Component2)((object[])activeDrawingView.GetVisibleComponents())[0];
                            }
                            string componentModelName = component.GetPathName();
                            // The extension test ignores case and width, so "PART.SLDPRT" passes.
                            if (this.func_IsCompareString(Path.GetExtension(componentModelName), ".sldprt") || this.func_IsCompareString(Path.GetExtension(componentModelName), ".sldasm"))
                            {
                                if (File.Exists(componentModelName))
                                {
                                    this.txt_CompPath.Text = componentModelName;
                                    Message.ShowOKMessage("取得完了", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_007);
                                }
                                else
                                {
                                    Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_029);
                                }
                            }
                        }
                        else
                        {
                            Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_003);
                        }
                    }
                    else if (iSelectionManager.GetSelectedObjectType3(1, 0) == 0)
                    {
                        Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_005);
                    }
                    else
                    {
                        Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_027);
                    }
                }
                else
                {
                    Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_006);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An empty box shows MSG_002 and keeps the form open, so retFilePath is only ever set to
        /// non-empty text.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (this.txt_CompPath.Text == "")
            {
                Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_002);
            }
            else
            {
                this.retFilePath = this.txt_CompPath.Text;
                base.Close();
            }
        }

        /// <summary>
        /// Compares two strings with Japanese culture rules, ignoring case and full-width versus
        /// half-width forms. It returns true only when Compare gives 0, as for ".SLDASM" against
        /// ".sldasm".
        /// </summary>
        private bool func_IsCompareString(string target1, string target2)
        {
            bool flag = false;
            CompareInfo compareInfo = CompareInfo.GetCompareInfo("ja-JP");
            CompareOptions options = CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth;
            if (compareInfo.Compare(target1, target2, options) == 0)
            {
                flag = true;
            }
            return flag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSelectFilePath));
            this.label1 = new Label();
            this.txt_CompPath = new TextBox();
            this.btn_GetFromFM = new Button();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            base.SuspendLayout();
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.txt_CompPath, "txt_CompPath");
            this.txt_CompPath.Name = "txt_CompPath";
            resources.ApplyResources(this.btn_GetFromFM, "btn_GetFromFM");
            this.btn_GetFromFM.Name = "btn_GetFromFM";
            this.btn_GetFromFM.UseVisualStyleBackColor = true;
            this.btn_GetFromFM.Click += new EventHandler(this.btn_GetPathFromFM_Click);
            resources.ApplyResources(this.btn_OK, "btn_OK");
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btn_Cancel);
            base.Controls.Add(this.btn_OK);
            base.Controls.Add(this.btn_GetFromFM);
            base.Controls.Add(this.txt_CompPath);
            base.Controls.Add(this.label1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmSelectFilePath";
            base.TopMost = true;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
