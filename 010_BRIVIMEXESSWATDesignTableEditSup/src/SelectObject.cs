using System;
using System.Drawing;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties;
using SolidWorks.Interop.sldworks;
using CM = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// モデルで選択した寸法・フィーチャーを取り込むダイアログ(モードレス)。
    /// OK で選択を確かめて Committed を起こし、閉じるときは必ず Finished を起こす
    /// </summary>
    public class SelectObject : Form
    {
        /// <summary>選択する対象</summary>
        public enum ObjectType { Dimension, State, Tolerance, Hole, Thread }

        private ObjectType objectType;
        private ModelDoc2 swModel;

        public event CommitEventHandler Committed;
        public event FinishEventHandler Finished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"> 親フォーム </param>
        /// <param name="objectType"> 選択する対象 </param>
        /// <param name="swModel"> モデル情報 </param>
        public SelectObject( Form owner, ObjectType objectType, ModelDoc2 swModel )
        {
            this.objectType = objectType;
            this.swModel = swModel;
            this.ObjectName = string.Empty;

            this.Text = DesignTableEditSupport.APP_NAME;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(300, 80);

            var lblMessage = new Label { Name = "lblMessage" };
            lblMessage.SetBounds(12, 12, 276, 24);
            switch (objectType)
            {
                case ObjectType.Dimension:
                case ObjectType.Tolerance:
                    lblMessage.Text = Resources.MSG_008;
                    break;
                case ObjectType.State:
                    lblMessage.Text = Resources.MSG_009;
                    break;
                case ObjectType.Hole:
                    lblMessage.Text = Resources.MSG_037;
                    break;
                case ObjectType.Thread:
                    lblMessage.Text = Resources.MSG_039;
                    break;
            }
            var btnOK = new Button { Name = "btnOK", Text = "OK" };
            btnOK.SetBounds(132, 45, 75, 23);
            btnOK.Click += this.btnOK_Click;
            var btnClose = new Button { Name = "btnClose", Text = "閉じる" };
            btnClose.SetBounds(213, 45, 75, 23);
            btnClose.Click += ( sender, e ) => this.Close();

            this.Controls.AddRange(new Control[] { lblMessage, btnOK, btnClose });
            this.FormClosed += ( sender, e ) => { if (this.Finished != null) this.Finished(this, e); };
        }

        /// <summary>選択した寸法(寸法名@フィーチャー名)またはフィーチャー名</summary>
        public string ObjectName { get; private set; }

        /// <summary>選択した寸法の種類(0:長さ 1:角度)</summary>
        public int DimensionType { get; private set; }

        /// <summary>
        /// OKボタン押下時。選択の1つ目が対象の種類でなければメッセージを出して閉じない
        /// </summary>
        private void btnOK_Click( object sender, EventArgs e )
        {
            var selMgr = (SelectionMgr)this.swModel.SelectionManager;
            object selected = (selMgr.GetSelectedObjectCount2(-1) > 0) ? selMgr.GetSelectedObject6(1, -1) : null;

            if (this.objectType == ObjectType.Dimension || this.objectType == ObjectType.Tolerance)
            {
                var displayDimension = selected as DisplayDimension;
                if (displayDimension == null)
                {
                    CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_008);
                    return;
                }
                var dimension = displayDimension.GetDimension();
                this.ObjectName = dimension.Name + "@" + ((Feature)dimension.GetFeatureOwner()).Name;
                this.DimensionType = dimension.GetType();
            }
            else
            {
                var feature = selected as Feature;
                if (this.objectType == ObjectType.Hole && (feature == null || feature.GetTypeName2() != "HoleWzd"))
                {
                    CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_037);
                    return;
                }
                if (this.objectType == ObjectType.Thread && (feature == null || feature.GetTypeName2() != "CosmeticThread"))
                {
                    CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_039);
                    return;
                }
                if (feature == null)
                {
                    CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_009);
                    return;
                }
                this.ObjectName = feature.Name;
            }

            if (this.Committed != null)
            {
                this.Committed(this, e);
            }
            this.Close();
        }
    }
}
