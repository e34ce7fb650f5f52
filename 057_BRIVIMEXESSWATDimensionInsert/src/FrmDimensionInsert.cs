using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.DimensionInsert.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.DimensionInsert
{
    /// <summary>
    /// 選択した点・エッジの隣り合うものの間に寸法を挿入するフォーム
    /// </summary>
    public partial class FrmDimensionInsert : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: 定数 ::

        // 寸法文字の位置(選択位置からのずらし量 m)
        private const double DIM_OFFSET = 0.01;

        #endregion

        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private DrawingDoc swDraw;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmDimensionInsert(DrawingDoc _swDraw)
        {
            swDraw = _swDraw;
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 選択中の点・エッジを選択位置の順(水平は X、垂直は Y)に並べ、隣り合うものの間に寸法を挿入する
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            ModelDoc2 swModel = (ModelDoc2)swDraw;
            SelectionMgr swSelMgr = (SelectionMgr)swModel.SelectionManager;
            List<KeyValuePair<object, double[]>> items = new List<KeyValuePair<object, double[]>>();
            for (int i = 1; i <= swSelMgr.GetSelectedObjectCount2(-1); i++)
            {
                int type = swSelMgr.GetSelectedObjectType3(i, -1);
                if (type != (int)swSelectType_e.swSelSKETCHPOINTS && type != (int)swSelectType_e.swSelEDGES &&
                    type != (int)swSelectType_e.swSelSKETCHSEGS && type != (int)swSelectType_e.swSelVERTICES)
                {
                    continue;
                }
                items.Add(new KeyValuePair<object, double[]>(swSelMgr.GetSelectedObject6(i, -1), (double[])swSelMgr.GetSelectionPoint2(i, -1)));
            }
            if (items.Count < 2)
            {
                Message.ShowErrorMessage(DimensionInsert.APP_NAME, Resources.MSG_001);
                return;
            }

            int axis = rdoHorizontal.Checked ? 0 : 1;
            items = items.OrderBy(item => item.Value[axis]).ToList();
            int failed = 0;
            for (int i = 1; i < items.Count; i++)
            {
                double[] p1 = items[i - 1].Value;
                double[] p2 = items[i].Value;
                swModel.ClearSelection2(true);
                Select(items[i - 1].Key, false);
                Select(items[i].Key, true);

                // 寸法文字は2つの選択位置の中ほど、外側へずらした位置
                object swDispDim;
                if (rdoHorizontal.Checked)
                {
                    swDispDim = swModel.AddHorizontalDimension2((p1[0] + p2[0]) / 2, Math.Max(p1[1], p2[1]) + DIM_OFFSET, 0);
                }
                else
                {
                    swDispDim = swModel.AddVerticalDimension2(Math.Max(p1[0], p2[0]) + DIM_OFFSET, (p1[1] + p2[1]) / 2, 0);
                }
                if (swDispDim == null) failed++;
            }
            swModel.ClearSelection2(true);
            swModel.GraphicsRedraw2();

            if (failed > 0)
            {
                Message.ShowWarningMessage(DimensionInsert.APP_NAME, string.Format(Resources.MSG_002, failed));
                return;
            }
            Message.ShowOKMessage(DimensionInsert.APP_NAME, Message.END_PROCESS);
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region :: 内部処理 ::

        /// <summary>
        /// 点・エッジを選択する
        /// </summary>
        private static void Select(object entity, bool append)
        {
            if (entity is SketchPoint)
            {
                ((SketchPoint)entity).Select4(append, null);
            }
            else if (entity is SketchSegment)
            {
                ((SketchSegment)entity).Select4(append, null);
            }
            else
            {
                ((Entity)entity).Select4(append, null);
            }
        }

        #endregion
    }
}
