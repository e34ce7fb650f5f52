using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.MeasureClosestDist.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.MeasureClosestDist
{
    /// <summary>
    /// 構成部品を選び、組ごとの最短距離を測定してCSVファイルに出力するフォーム
    /// </summary>
    public partial class FrmMeasureClosestDist : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: メンバー ::

        // 対象のアセンブリとその構成部品(一覧の順)
        private ModelDoc2 swModel;
        private Component2[] swComps;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="swModel">対象のアセンブリ</param>
        /// <param name="swComps">構成部品</param>
        public FrmMeasureClosestDist(ModelDoc2 swModel, Component2[] swComps)
        {
            this.swModel = swModel;
            this.swComps = swComps;
            InitializeComponent();
            clbComponents.Items.AddRange(swComps.Select(c => (object)c.Name2).ToArray());
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 測定: チェックした構成部品の組ごとに最短距離(mm)を測り、一覧に表示する。測れない組は空欄
        /// </summary>
        private void btnMeasure_Click(object sender, EventArgs e)
        {
            List<Component2> targets = clbComponents.CheckedIndices.Cast<int>().Select(i => swComps[i]).ToList();
            if (targets.Count < 2)
            {
                Message.ShowWarningMessage(MeasureClosestDist.APP_NAME, Resources.MSG_002);
                return;
            }
            dgvResult.Rows.Clear();
            Measure swMeasure = (Measure)swModel.Extension.CreateMeasure();
            for (int i = 0; i < targets.Count; i++)
            {
                for (int j = i + 1; j < targets.Count; j++)
                {
                    string distance = swMeasure.Calculate(new object[] { targets[i], targets[j] }) ? (swMeasure.Distance * 1000).ToString("0.000") : string.Empty;
                    dgvResult.Rows.Add(targets[i].Name2, targets[j].Name2, distance);
                }
            }
        }

        /// <summary>
        /// CSV出力: 一覧を見出し付きでCSVファイル(Shift_JIS)に書く
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            if (dgvResult.Rows.Count == 0)
            {
                Message.ShowWarningMessage(MeasureClosestDist.APP_NAME, Resources.MSG_003);
                return;
            }
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = Resources.CSV_FILTER;
                if (sfd.ShowDialog(this) != DialogResult.OK) return;

                List<string> lines = new List<string>();
                lines.Add(string.Join(",", dgvResult.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
                foreach (DataGridViewRow row in dgvResult.Rows)
                {
                    lines.Add(string.Join(",", row.Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
                }
                File.WriteAllLines(sfd.FileName, lines, Encoding.GetEncoding("SHIFT-JIS"));
            }
            Message.ShowOKMessage(MeasureClosestDist.APP_NAME, Message.END_PROCESS);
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
