using System.Data;
using Microsoft.Office.Interop.Excel;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// DataTable の内容をモデルのデザインテーブルに書き、モデルへ反映する(表がなければ挿入する)。
    /// A1 に表題、A2 が基点のセル "Family"、2 行目の右に見出し、A 列の下にコンフィグ名
    /// </summary>
    public class WriteDesignTable
    {
        private ModelDoc2 swModel;
        private System.Data.DataTable designTable;
        private string[] headerText;
        private bool parentHidden;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="swModel"> モデル情報 </param>
        /// <param name="designTable"> 書き込む表(0 列目がコンフィグ名、1 列目が親) </param>
        /// <param name="headerText"> 列の見出し(列位置で引く) </param>
        /// <param name="parentHidden"> 親の列を書かないか </param>
        /// <param name="angleUnitType"> 角度単位(角度は文書の単位のまま書く) </param>
        public WriteDesignTable( ModelDoc2 swModel, System.Data.DataTable designTable, string[] headerText, bool parentHidden, int angleUnitType )
        {
            this.swModel = swModel;
            this.designTable = designTable;
            this.headerText = headerText;
            this.parentHidden = parentHidden;
        }

        /// <summary>モデルの変更で表を更新するか</summary>
        public bool Updatable { get; set; }
        /// <summary>新しいフィーチャ等を取り込むか</summary>
        public bool AutoAddNewParams { get; set; }
        /// <summary>新しいコンフィグを取り込むか</summary>
        public bool AutoAddNewConfigs { get; set; }

        /// <summary>
        /// デザインテーブルを書き込みます。
        /// </summary>
        public void Write()
        {
            var swTable = (SolidWorks.Interop.sldworks.DesignTable)this.swModel.GetDesignTable();
            if (swTable == null)
            {
                this.swModel.InsertFamilyTableNew();
                swTable = (SolidWorks.Interop.sldworks.DesignTable)this.swModel.GetDesignTable();
            }

            swTable.Attach();
            try
            {
                var sheet = (Worksheet)swTable.Worksheet;
                sheet.Cells.ClearContents();
                sheet.Cells[1, 1] = "デザインテーブル: " + this.swModel.GetTitle();
                sheet.Range["A2"].Name = DesignTableEdit.BASE_CELL_NAME;

                int sheetCol = 2;
                for (int col = 1; col < this.designTable.Columns.Count; col++)
                {
                    // 非表示の親の列は書かない
                    if (col == 1 && this.parentHidden)
                    {
                        continue;
                    }
                    sheet.Cells[2, sheetCol] = this.headerText[col];
                    for (int row = 0; row < this.designTable.Rows.Count; row++)
                    {
                        // 空のセルは書かない(モデルの値のまま)
                        string value = ((AbstractItem)this.designTable.Rows[row][col]).Value;
                        if (value.Length > 0)
                        {
                            sheet.Cells[3 + row, sheetCol] = value;
                        }
                    }
                    sheetCol++;
                }
                for (int row = 0; row < this.designTable.Rows.Count; row++)
                {
                    sheet.Cells[3 + row, 1] = (string)this.designTable.Rows[row][0];
                }

                swTable.Updatable = this.Updatable;
                swTable.AutoAddNewParams = this.AutoAddNewParams;
                swTable.AutoAddNewConfigs = this.AutoAddNewConfigs;
                swTable.UpdateModel();
            }
            finally
            {
                swTable.Detach();
            }
        }
    }
}
