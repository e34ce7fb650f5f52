using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.DXFFileOutput
{
    /// <summary>
    /// 図面DXFファイル出力の画面
    /// </summary>
    public partial class FrmDXFFileOutput : Form
    {
        #region アノテーション・線種の表示名
        public static string NAME_A_CTHREAD = Properties.Resources.Cell_001;
        public static string NAME_A_DATUM_TAG = Properties.Resources.Cell_002;
        public static string NAME_A_DATUM_TARGET_SYM = Properties.Resources.Cell_003;
        public static string NAME_A_DISPLAY_DIMENSION = Properties.Resources.Cell_004;
        public static string NAME_A_GTOL = Properties.Resources.Cell_005;
        public static string NAME_A_NOTE = Properties.Resources.Cell_006;
        public static string NAME_A_SF_SYMBOL = Properties.Resources.Cell_007;
        public static string NAME_A_WELD_SYMBOL = Properties.Resources.Cell_008;
        public static string NAME_A_CUSTOM_SYMBOL = Properties.Resources.Cell_009;
        public static string NAME_A_DOWEL_SYM = Properties.Resources.Cell_010;
        public static string NAME_A_LEADER = Properties.Resources.Cell_011;
        public static string NAME_A_BLOCK = Properties.Resources.Cell_012;
        public static string NAME_A_CENTER_MARK_SYM = Properties.Resources.Cell_013;
        public static string NAME_A_TABLE_ANNOTATION = Properties.Resources.Cell_014;
        public static string NAME_A_CENTER_LINE = Properties.Resources.Cell_015;
        public static string NAME_A_DATUM_ORIGIN = Properties.Resources.Cell_016;
        public static string NAME_L_CONTINOUS = Properties.Resources.Cell_017;
        public static string NAME_L_HIDDEN = Properties.Resources.Cell_018;
        public static string NAME_L_PHANTOM = Properties.Resources.Cell_019;
        public static string NAME_L_CENTER = Properties.Resources.Cell_020;
        public static string NAME_L_CENTERX2 = Properties.Resources.Cell_021;
        public static string NAME_L_DOT2 = Properties.Resources.Cell_022;
        #endregion

        /// <summary>図面DXFファイル出力の処理</summary>
        private DXFFileOutput dxfFileOutput;

        /// <summary>
        /// 画面を作り、設定の表に行を入れる。
        /// </summary>
        /// <param name="_dxfFileOutput">図面DXFファイル出力の処理</param>
        /// <param name="dxfFileOutputRowInfos">図面DXFファイル出力設定情報リスト（表の行と同じ順）</param>
        public FrmDXFFileOutput(DXFFileOutput _dxfFileOutput, List<DXFFileOutputRowInfo> dxfFileOutputRowInfos)
        {
            InitializeComponent();
            dxfFileOutput = _dxfFileOutput;
            this.Text = DXFFileOutput.APP_NAME;

            // コンポーネント別：既定のレイヤ名は構成部品名
            foreach (DXFFileOutputRowInfo info in dxfFileOutputRowInfos)
            {
                dgvComponent.Rows.Add(info.ComponentNameWithLayer(), info.LayerName);
            }

            // アノテーション・線種別：既定のレイヤ名は種類の表示名
            foreach (string name in new string[] {
                NAME_A_CTHREAD, NAME_A_DATUM_TAG, NAME_A_DATUM_TARGET_SYM, NAME_A_DISPLAY_DIMENSION, NAME_A_GTOL, NAME_A_NOTE,
                NAME_A_SF_SYMBOL, NAME_A_WELD_SYMBOL, NAME_A_CUSTOM_SYMBOL, NAME_A_DOWEL_SYM, NAME_A_LEADER, NAME_A_BLOCK,
                NAME_A_CENTER_MARK_SYM, NAME_A_TABLE_ANNOTATION, NAME_A_CENTER_LINE, NAME_A_DATUM_ORIGIN,
                NAME_L_CONTINOUS, NAME_L_HIDDEN, NAME_L_PHANTOM, NAME_L_CENTER, NAME_L_CENTERX2, NAME_L_DOT2 })
            {
                dgvLineAnno.Rows.Add(name, name);
            }
        }

        /// <summary>
        /// DXF出力：保存先を指定し、選んでいるタブの方法でレイヤ分けして出力する。
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            sfdDxf.Filter = Properties.Resources.OFD_001;
            sfdDxf.Title = Properties.Resources.DLG_001;
            sfdDxf.InitialDirectory = Path.GetDirectoryName(dxfFileOutput.OpendDrawDocFilePath);
            sfdDxf.FileName = Path.GetFileNameWithoutExtension(dxfFileOutput.OpendDrawDocFilePath) + DXFFileOutput.DXF_EXT.TrimStart('*');
            if (sfdDxf.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            bool result;
            if (tabMain.SelectedTab == tabComponent)
            {
                result = dxfFileOutput.OutputDXF(sfdDxf.FileName, chkViewLayer.Checked, dgvComponent);
            }
            else
            {
                result = dxfFileOutput.OutputLineAnnoDXF(sfdDxf.FileName, chkViewLayer.Checked, dgvLineAnno);
            }
            if (result)
            {
                Common.Message.ShowOKMessage(DXFFileOutput.APP_NAME, Properties.Resources.MSG_003);
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
