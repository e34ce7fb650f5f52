using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.CreateHoleTable.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    /// <summary>
    /// 原点にする頂点を選んで、ビューの穴の位置の一覧表を作成するフォーム
    /// </summary>
    public partial class FrmCreateHoleTable : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: 定数 ::

        // 同じ穴とみなす座標・半径の差(m)
        private const double TOLERANCE = 1e-7;

        // 表の位置(ビューの右上からのずらし量 m)
        private const double TABLE_OFFSET = 0.01;

        // 表の列(タグ、X、Y、サイズ)
        private const int COLUMN_COUNT = 4;

        #endregion

        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private DrawingDoc swDraw;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmCreateHoleTable(DrawingDoc _swDraw)
        {
            swDraw = _swDraw;
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 選択した頂点を原点に、そのビューの穴の一覧表を作成する
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            SelectionMgr swSelMgr = (SelectionMgr)((ModelDoc2)swDraw).SelectionManager;
            if (swSelMgr.GetSelectedObjectCount2(-1) != 1 || swSelMgr.GetSelectedObjectType3(1, -1) != (int)swSelectType_e.swSelVERTICES)
            {
                Message.ShowErrorMessage(CreateHoleTable.APP_NAME, Resources.MSG_001);
                return;
            }
            double[] origin = (double[])((Vertex)swSelMgr.GetSelectedObject6(1, -1)).GetPoint();
            View swView = (View)swSelMgr.GetSelectedObjectsDrawingView2(1, -1);

            List<double[]> holes = GetHoles(swView);
            if (holes.Count == 0)
            {
                Message.ShowErrorMessage(CreateHoleTable.APP_NAME, Resources.MSG_002);
                return;
            }

            // 表はビューの右上に置く(1行目は見出し)
            double[] outline = (double[])swView.GetOutline();
            TableAnnotation swTable = (TableAnnotation)swDraw.InsertTableAnnotation2(false, outline[2] + TABLE_OFFSET, outline[3],
                (int)swBOMConfigurationAnchorType_e.swBOMConfigurationAnchor_TopLeft, string.Empty, holes.Count + 1, COLUMN_COUNT);
            if (swTable == null)
            {
                Message.ShowErrorMessage(CreateHoleTable.APP_NAME, Resources.MSG_003);
                return;
            }
            string[] titles = { Resources.COL_TAG, Resources.COL_X, Resources.COL_Y, Resources.COL_SIZE };
            for (int col = 0; col < COLUMN_COUNT; col++)
            {
                swTable.set_Text(0, col, titles[col]);
            }

            // タグは穴径ごとの英字(A、B…)と、その径での連番
            List<double> sizes = new List<double>();
            Dictionary<double, int> counts = new Dictionary<double, int>();
            int row = 1;
            foreach (double[] hole in holes.OrderBy(h => h[2]))
            {
                double diameter = Math.Round(hole[2] * 2 * 1000, 3);
                if (!sizes.Contains(diameter))
                {
                    sizes.Add(diameter);
                    counts[diameter] = 0;
                }
                counts[diameter]++;
                swTable.set_Text(row, 0, (char)('A' + sizes.IndexOf(diameter)) + counts[diameter].ToString());
                swTable.set_Text(row, 1, ((hole[0] - origin[0]) * 1000).ToString("0.##"));
                swTable.set_Text(row, 2, ((hole[1] - origin[1]) * 1000).ToString("0.##"));
                swTable.set_Text(row, 3, "φ" + diameter.ToString("0.##"));
                row++;
            }
            ((ModelDoc2)swDraw).GraphicsRedraw2();
            Message.ShowOKMessage(CreateHoleTable.APP_NAME, Message.END_PROCESS);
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
        /// ビューに見える穴(閉じた円のエッジ)の中心 X、Y と半径。同じ中心と半径のエッジは1つの穴とする
        /// </summary>
        private static List<double[]> GetHoles(View swView)
        {
            List<double[]> holes = new List<double[]>();
            object[] edges = (object[])swView.GetVisibleEntities(null, (int)swViewEntityType_e.swViewEntityType_Edge);
            if (edges == null) return holes;
            foreach (Edge swEdge in edges)
            {
                Curve swCurve = (Curve)swEdge.GetCurve();
                if (!swCurve.IsCircle()) continue;
                CurveParamData swParams = swEdge.GetCurveParams3();
                double[] start = (double[])swParams.StartPoint;
                double[] end = (double[])swParams.EndPoint;
                if (Math.Abs(start[0] - end[0]) > TOLERANCE || Math.Abs(start[1] - end[1]) > TOLERANCE) continue;

                double[] circle = (double[])swCurve.CircleParams;
                double[] hole = { circle[0], circle[1], circle[6] };
                if (!holes.Any(h => Math.Abs(h[0] - hole[0]) < TOLERANCE && Math.Abs(h[1] - hole[1]) < TOLERANCE && Math.Abs(h[2] - hole[2]) < TOLERANCE))
                {
                    holes.Add(hole);
                }
            }
            return holes;
        }

        #endregion
    }
}
