using System;
using System.Data;

namespace BRIVIMEX.ES.SWAT.RenameFiles
{
    /// <summary>
    /// 参照ファイル一覧のデータセット
    /// TRFList: 部品名、フォルダー、ファイル名、新ファイル名、情報フラグ、仮想コンポーネント、接頭語、接尾語
    /// (列の並びはグリッドの列番号 CLM_* と同じ)
    /// </summary>
    public class DsRF : DataSet
    {
        public DsRF()
        {
            DataSetName = "DsRF";
            TRFList = new TRFListDataTable();
            Tables.Add(TRFList);
        }

        public TRFListDataTable TRFList { get; private set; }

        public class TRFListDataTable : TypedTableBase<TRFListRow>
        {
            public TRFListDataTable() : base()
            {
                TableName = "TRFList";
                Columns.Add("ClmPartName", typeof(string));
                Columns.Add("ClmFilePath", typeof(string));
                Columns.Add("ClmFileName", typeof(string));
                Columns.Add("ClmNewFileName", typeof(string));
                Columns.Add("ClmInfo", typeof(int)).DefaultValue = 0;
                Columns.Add("ClmIsVirtual", typeof(bool)).DefaultValue = false;
                Columns.Add("ClmNowPrefix", typeof(string));
                Columns.Add("ClmNowSuffix", typeof(string));
            }

            public TRFListRow NewTRFListRow()
            {
                return (TRFListRow)NewRow();
            }

            public void AddTRFListRow(TRFListRow row)
            {
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new TRFListDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TRFListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TRFListRow);
            }
        }

        public class TRFListRow : DataRow
        {
            internal TRFListRow(DataRowBuilder rb) : base(rb)
            {
            }

            public string ClmPartName
            {
                get { return (string)this["ClmPartName"]; }
                set { this["ClmPartName"] = value; }
            }

            public string ClmFilePath
            {
                get { return (string)this["ClmFilePath"]; }
                set { this["ClmFilePath"] = value; }
            }

            public string ClmFileName
            {
                get { return (string)this["ClmFileName"]; }
                set { this["ClmFileName"] = value; }
            }

            /// <summary>新ファイル名(未入力は DBNull、null を入れると DBNull)</summary>
            public string ClmNewFileName
            {
                get { return (string)this["ClmNewFileName"]; }
                set { this["ClmNewFileName"] = (object)value ?? DBNull.Value; }
            }

            public int ClmInfo
            {
                get { return (int)this["ClmInfo"]; }
                set { this["ClmInfo"] = value; }
            }

            public bool ClmIsVirtual
            {
                get { return (bool)this["ClmIsVirtual"]; }
                set { this["ClmIsVirtual"] = value; }
            }

            public string ClmNowPrefix
            {
                get { return (string)this["ClmNowPrefix"]; }
                set { this["ClmNowPrefix"] = (object)value ?? DBNull.Value; }
            }

            public string ClmNowSuffix
            {
                get { return (string)this["ClmNowSuffix"]; }
                set { this["ClmNowSuffix"] = (object)value ?? DBNull.Value; }
            }

            public bool IsClmNewFileNameNull()
            {
                return IsNull("ClmNewFileName");
            }
        }
    }
}
