using System;
using System.Collections.Generic;
using System.Data;
using BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties;
using Microsoft.Office.Interop.Excel;
using SolidWorks.Interop.sldworks;
using CM = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// モデルのデザインテーブルを読み込み、DataTable(コンフィグ名、親、フィーチャ等の列)に展開する。
    /// 表は名前 "Family" のセルが基点で、その行の右が見出し、その列の下がコンフィグ名
    /// </summary>
    public class ReadDesignTable
    {
        private SldWorks swApp;
        private System.Data.DataTable designTable;
        private int unitType;
        private int linearUnitType;
        private bool isJapanese;
        private List<string> modelConfigNames;
        private Dictionary<string, int> dimensionTypes;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="swApp"> アプリケーション情報 </param>
        /// <param name="designTable"> 展開先(コンフィグ名と親の列を持つ) </param>
        /// <param name="unitType"> 現在の単位 </param>
        /// <param name="linearUnitType"> 長さ単位 </param>
        /// <param name="angleUnitType"> 角度単位(表の角度は文書の単位のまま読む) </param>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="modelConfigNames"> モデル情報のコンフィグ名リスト </param>
        /// <param name="dimensionTypes"> 寸法の列名と寸法の種類(読み込んだ寸法を加える) </param>
        public ReadDesignTable( SldWorks swApp, System.Data.DataTable designTable
                              , int unitType, int linearUnitType, int angleUnitType
                              , bool isJapanese, List<string> modelConfigNames
                              , Dictionary<string, int> dimensionTypes )
        {
            this.swApp = swApp;
            this.designTable = designTable;
            this.unitType = unitType;
            this.linearUnitType = linearUnitType;
            this.isJapanese = isJapanese;
            this.modelConfigNames = modelConfigNames;
            this.dimensionTypes = dimensionTypes;
            this.DesignConfigNames = new List<string>();
            this.HeaderText = new string[0];
        }

        /// <summary>読み込み異常</summary>
        public bool IsErrorDesignTable { get; private set; }
        /// <summary>モデルの変更で表を更新するか</summary>
        public bool Updatable { get; private set; }
        /// <summary>新しいフィーチャ等を取り込むか</summary>
        public bool AutoAddNewParams { get; private set; }
        /// <summary>新しいコンフィグを取り込むか</summary>
        public bool AutoAddNewConfigs { get; private set; }
        /// <summary>表に親の列があったか</summary>
        public bool ExistParent { get; private set; }
        /// <summary>列の見出し(DataTable の列位置で引く)</summary>
        public string[] HeaderText { get; private set; }
        /// <summary>表のコンフィグ名</summary>
        public List<string> DesignConfigNames { get; private set; }

        /// <summary>
        /// デザインテーブルを読み込みます。
        /// </summary>
        /// <returns> 表を読んだら true(表がない、または読み込み異常なら false) </returns>
        public bool Read()
        {
            var swModel = (ModelDoc2)this.swApp.ActiveDoc;
            var swTable = (SolidWorks.Interop.sldworks.DesignTable)swModel.GetDesignTable();
            if (swTable == null)
            {
                return false;
            }

            if (!swTable.Attach())
            {
                this.Error(Resources.MSG_001);
                return false;
            }
            try
            {
                this.Updatable = swTable.Updatable;
                this.AutoAddNewParams = swTable.AutoAddNewParams;
                this.AutoAddNewConfigs = swTable.AutoAddNewConfigs;

                var sheet = (Worksheet)swTable.Worksheet;
                Range family;
                try
                {
                    family = sheet.Range[DesignTableEdit.BASE_CELL_NAME];
                }
                catch (Exception)
                {
                    family = null;
                }
                if (family == null)
                {
                    this.Error(Resources.MSG_001);
                    return false;
                }

                // 見出し: 表の列 → DataTable の列位置
                var headerText = new List<string> { string.Empty, this.isJapanese ? "$親" : "$PARENT" };
                var columnIndex = new List<int>();
                for (int col = family.Column + 1; ; col++)
                {
                    string header = Text(sheet, family.Row, col);
                    if (header.Length == 0)
                    {
                        break;
                    }
                    string key = header.Split('@')[0].ToUpper();
                    Type type = null;
                    if (key.Equals("$PARENT") || key.Equals("$親"))
                    {
                        this.ExistParent = true;
                        columnIndex.Add(1);
                        continue;
                    }
                    else if (key.Equals("$STATE") || key.Equals("$状態")) type = typeof(ItemState);
                    else if (key.Equals("$TOLERANCE") || key.Equals("$公差")) type = typeof(ItemTolerance);
                    else if (key.Equals("$PARTNUMBER") || key.Equals("$部品番号")) type = typeof(ItemPartNumber);
                    else if (key.Equals("$COLOR") || key.Equals("$色")) type = typeof(ItemColor);
                    else if (key.Equals("$COMMENT") || key.Equals("$ｺﾒﾝﾄ")) type = typeof(ItemComment);
                    else if (key.Equals("$DESCRIPTION") || key.Equals("$ﾕｰｻﾞｰ_注記")) type = typeof(ItemDescription);
                    else if (key.Equals("$PRP")) type = typeof(ItemPrp);
                    else if (key.Equals("$HW-SIZE") || key.Equals("$HW-ｻｲｽﾞ")) type = typeof(ItemHole);
                    else if (key.Equals("$VALUE") || key.Equals("$値")) type = typeof(ItemVariable);
                    else if (key.Equals("$THREAD_CALLOUT") || key.Equals("$ねじ山_寸法ﾃｷｽﾄ")) type = typeof(ItemThread);
                    else
                    {
                        // 寸法(寸法名@フィーチャー名)でなければ読み込み異常
                        var dimension = (Dimension)swModel.Parameter(header);
                        if (dimension == null)
                        {
                            this.Error(Resources.MSG_002 + Environment.NewLine + "   「" + header + "」");
                            return false;
                        }
                        type = typeof(ItemDimension);
                        this.dimensionTypes[header] = dimension.GetType();
                    }
                    this.designTable.Columns.Add(header, type);
                    headerText.Add(header);
                    columnIndex.Add(this.designTable.Columns.Count - 1);
                }

                // コンフィグの行
                for (int row = family.Row + 1; ; row++)
                {
                    string configName = Text(sheet, row, family.Column);
                    if (configName.Length == 0)
                    {
                        break;
                    }
                    this.DesignConfigNames.Add(configName);
                    var newRow = this.designTable.NewRow();
                    newRow[0] = configName;
                    newRow[1] = new ItemParent(this.isJapanese, configName, this.modelConfigNames);
                    for (int i = 0; i < columnIndex.Count; i++)
                    {
                        string value = Text(sheet, row, family.Column + 1 + i);
                        int col = columnIndex[i];
                        string header = headerText[col];
                        Type type = this.designTable.Columns[col].DataType;
                        if (type == typeof(ItemParent)) ((ItemParent)newRow[1]).Value = value;
                        else if (type == typeof(ItemDimension)) newRow[col] = new ItemDimension(this.isJapanese, value, header, this.dimensionTypes[header], this.unitType, this.linearUnitType);
                        else if (type == typeof(ItemState)) newRow[col] = new ItemState(this.isJapanese, value, header);
                        else if (type == typeof(ItemTolerance)) newRow[col] = new ItemTolerance(this.isJapanese, header) { Value = value };
                        else if (type == typeof(ItemPartNumber)) newRow[col] = new ItemPartNumber(this.isJapanese, value);
                        else if (type == typeof(ItemColor)) newRow[col] = new ItemColor(this.isJapanese) { Value = value };
                        else if (type == typeof(ItemComment)) newRow[col] = new ItemComment(this.isJapanese, value);
                        else if (type == typeof(ItemDescription)) newRow[col] = new ItemDescription(this.isJapanese, value);
                        else if (type == typeof(ItemPrp)) newRow[col] = new ItemPrp(this.isJapanese, value, header, ItemPrp.GetPrpType(swModel, configName, header));
                        else if (type == typeof(ItemHole)) newRow[col] = new ItemHole(this.isJapanese, value, header, ItemHole.GetFastenerSizeNames(this.swApp, header));
                        else if (type == typeof(ItemVariable)) newRow[col] = new ItemVariable(this.isJapanese, value, header);
                        else if (type == typeof(ItemThread)) newRow[col] = new ItemThread(this.isJapanese, value, header);
                    }
                    this.designTable.Rows.Add(newRow);
                }

                this.HeaderText = headerText.ToArray();
                return true;
            }
            finally
            {
                swTable.Detach();
            }
        }

        /// <summary>
        /// 読み込み異常のメッセージを出します。
        /// </summary>
        private void Error( string message )
        {
            CM.ShowErrorMessage(DesignTableEditSupport.APP_NAME, message);
            this.IsErrorDesignTable = true;
        }

        /// <summary>
        /// セルの文字列を取得します。
        /// </summary>
        private static string Text( Worksheet sheet, int row, int col )
        {
            return Convert.ToString(((Range)sheet.Cells[row, col]).Value2) ?? string.Empty;
        }
    }
}
