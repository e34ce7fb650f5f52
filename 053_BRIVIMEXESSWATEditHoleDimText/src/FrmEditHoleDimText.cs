using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.EditHoleDimText.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.EditHoleDimText
{
    /// <summary>
    /// 穴寸法の書式(寸法値の前の文字、後の文字)を編集し、穴寸法に適用するフォーム
    /// </summary>
    public partial class FrmEditHoleDimText : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: 定数 ::

        // 書式の設定ファイル(1行に1書式。前の文字と後の文字をタブで区切る)
        private const string FORMAT_FILE = "EditHoleDimText.txt";

        #endregion

        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private SldWorks swApp;

        // 書式の設定ファイルのパス
        private string formatPath;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmEditHoleDimText(SldWorks _swApp)
        {
            swApp = _swApp;
            formatPath = Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.EditHoleDimText), FORMAT_FILE);
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 保存した書式を一覧する
        /// </summary>
        private void FrmEditHoleDimText_Load(object sender, EventArgs e)
        {
            if (!File.Exists(formatPath)) return;
            foreach (string line in File.ReadAllLines(formatPath, Encoding.UTF8))
            {
                string[] texts = line.Split('\t');
                dgvFormats.Rows.Add(texts[0], texts.Length > 1 ? texts[1] : string.Empty);
            }
        }

        /// <summary>
        /// 選択した書式を、選択した穴寸法か図面のすべての穴寸法に適用する
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            SaveFormats();
            DataGridViewRow row = dgvFormats.CurrentRow;
            if (row == null || row.IsNewRow)
            {
                Message.ShowErrorMessage(EditHoleDimText.APP_NAME, Resources.MSG_001);
                return;
            }
            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            if (swModel == null)
            {
                Message.ShowErrorMessage(EditHoleDimText.APP_NAME, Resources.MSG_002);
                return;
            }
            if (rdoAll.Checked && !(swModel is DrawingDoc))
            {
                Message.ShowErrorMessage(EditHoleDimText.APP_NAME, Message.NOT_DRAW_DOCUMENT);
                return;
            }

            List<DisplayDimension> dims = rdoAll.Checked ? DrawingHoleDims((DrawingDoc)swModel) : SelectedHoleDims(swModel);
            if (dims.Count == 0)
            {
                Message.ShowErrorMessage(EditHoleDimText.APP_NAME, Resources.MSG_003);
                return;
            }
            foreach (DisplayDimension swDispDim in dims)
            {
                swDispDim.SetText((int)swDimensionTextParts_e.swDimensionTextPrefix, Convert.ToString(row.Cells[0].Value));
                swDispDim.SetText((int)swDimensionTextParts_e.swDimensionTextSuffix, Convert.ToString(row.Cells[1].Value));
            }
            swModel.GraphicsRedraw2();
            Message.ShowOKMessage(EditHoleDimText.APP_NAME, Message.END_PROCESS);
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 閉じるときに書式を保存する
        /// </summary>
        private void FrmEditHoleDimText_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveFormats();
        }

        #endregion

        #region :: 内部処理 ::

        /// <summary>
        /// 一覧の書式を設定ファイルに保存する
        /// </summary>
        private void SaveFormats()
        {
            List<string> lines = new List<string>();
            foreach (DataGridViewRow row in dgvFormats.Rows)
            {
                if (row.IsNewRow) continue;
                lines.Add(Convert.ToString(row.Cells[0].Value) + "\t" + Convert.ToString(row.Cells[1].Value));
            }
            File.WriteAllLines(formatPath, lines, new UTF8Encoding(false));
        }

        /// <summary>
        /// 穴寸法(穴寸法注記か直径寸法)か
        /// </summary>
        private static bool IsHoleDim(DisplayDimension swDispDim)
        {
            return swDispDim.IsHoleCallout() || swDispDim.Type2 == (int)swDimensionType_e.swDiameterDimension;
        }

        /// <summary>
        /// 選択中の穴寸法
        /// </summary>
        private static List<DisplayDimension> SelectedHoleDims(ModelDoc2 swModel)
        {
            List<DisplayDimension> dims = new List<DisplayDimension>();
            SelectionMgr swSelMgr = (SelectionMgr)swModel.SelectionManager;
            for (int i = 1; i <= swSelMgr.GetSelectedObjectCount2(-1); i++)
            {
                if (swSelMgr.GetSelectedObjectType3(i, -1) != (int)swSelectType_e.swSelDIMENSIONS) continue;
                DisplayDimension swDispDim = (DisplayDimension)swSelMgr.GetSelectedObject6(i, -1);
                if (IsHoleDim(swDispDim)) dims.Add(swDispDim);
            }
            return dims;
        }

        /// <summary>
        /// 図面(現在のシート)のすべてのビューの穴寸法
        /// </summary>
        private static List<DisplayDimension> DrawingHoleDims(DrawingDoc swDraw)
        {
            List<DisplayDimension> dims = new List<DisplayDimension>();
            View swView = (View)swDraw.GetFirstView();
            while (swView != null)
            {
                DisplayDimension swDispDim = (DisplayDimension)swView.GetFirstDisplayDimension5();
                while (swDispDim != null)
                {
                    if (IsHoleDim(swDispDim)) dims.Add(swDispDim);
                    swDispDim = (DisplayDimension)swDispDim.GetNext5();
                }
                swView = (View)swView.GetNextView();
            }
            return dims;
        }

        #endregion
    }
}
