using System;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.BulkEditLabel.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.BulkEditLabel
{
    /// <summary>
    /// ラベルの書式を編集し、図面のすべてのビューのラベルを書き換えるフォーム
    /// </summary>
    public partial class FrmBulkEditLabel : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private DrawingDoc swDraw;

        // ラベルの設定
        private BulkEditLabelInfo labelInfo;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmBulkEditLabel(DrawingDoc _swDraw, BulkEditLabelInfo _labelInfo)
        {
            swDraw = _swDraw;
            labelInfo = _labelInfo;
            InitializeComponent();
            lblTags.Text = string.Format(Resources.TAGS, BulkEditLabelInfo.TAG_VIEW_NAME, BulkEditLabelInfo.TAG_SCALE, BulkEditLabelInfo.TAG_SHEET_NAME);
            txtFormat.Text = labelInfo.Format;
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 書式が変わっていれば設定を保存し、すべてのビューのラベルを書き換える
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (txtFormat.Text.Trim().Length == 0)
            {
                Message.ShowErrorMessage(BulkEditLabel.APP_NAME, Resources.MSG_001);
                return;
            }
            if (txtFormat.Text != labelInfo.Format) labelInfo = labelInfo.Update(txtFormat.Text);

            foreach (object[] sheetViews in (object[])swDraw.GetViews())
            {
                // 各シートの先頭はシート自身
                string sheetName = ((View)sheetViews[0]).Name;
                for (int i = 1; i < sheetViews.Length; i++)
                {
                    View swView = (View)sheetViews[i];
                    double[] ratio = (double[])swView.ScaleRatio;
                    string label = labelInfo.GetLabel(swView.Name, ratio[0].ToString("0.###") + ":" + ratio[1].ToString("0.###"), sheetName);
                    object[] anns = (object[])swView.GetAnnotations();
                    if (anns == null) continue;
                    foreach (Annotation swAnn in anns)
                    {
                        if (swAnn.GetType() != (int)swAnnotationType_e.swNote) continue;
                        Note swNote = (Note)swAnn.GetSpecificAnnotation();
                        if (swNote.IsViewLabel()) swNote.SetText(label);
                    }
                }
            }
            ((ModelDoc2)swDraw).GraphicsRedraw2();
            Message.ShowOKMessage(BulkEditLabel.APP_NAME, Message.END_PROCESS);
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
