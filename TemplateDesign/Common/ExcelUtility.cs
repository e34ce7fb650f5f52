using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace TemplateDesign.Common
{
    /// <summary>
    /// Excel操作(テンプレート設計の各画面共通)
    /// </summary>
    public static class ExcelUtility
    {
        /// <summary>
        /// セルの値を文字列で取得する(空のときは空文字)
        /// </summary>
        /// <param name="sheet">シート</param>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        public static string GetCellDataString(Worksheet sheet, int row, int col)
        {
            Range cell = sheet.Cells[row, col];
            string value = Cls_Utility.func_ValueToString(cell.Value);
            ReleaseComObject(cell);
            return value;
        }

        /// <summary>
        /// セルの背景を黄色にする
        /// </summary>
        /// <param name="sheet">シート</param>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        public static void SetBackYellow(Worksheet sheet, int row, int col)
        {
            Range cell = sheet.Cells[row, col];
            cell.Interior.Color = ColorTranslator.ToOle(Color.Yellow);
            ReleaseComObject(cell);
        }

        /// <summary>
        /// COMオブジェクトを解放する(null は何もしない)
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        public static void ReleaseComObject(object obj)
        {
            if (obj != null)
            {
                Marshal.ReleaseComObject(obj);
            }
        }
    }
}
