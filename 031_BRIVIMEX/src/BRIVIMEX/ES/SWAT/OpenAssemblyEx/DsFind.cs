using System;
using System.Data;

namespace BRIVIMEX.ES.SWAT.OpenAssemblyEx
{
    /// <summary>
    /// 検索フォルダー一覧のデータセット
    /// TFind: 使用する、フォルダー(主キー)、サブフォルダーも検索、最初のみ
    /// </summary>
    public class DsFind : DataSet
    {
        public DsFind()
        {
            DataSetName = "DsFind";
            TFind = new TFindDataTable();
            Tables.Add(TFind);
        }

        public TFindDataTable TFind { get; private set; }

        public class TFindDataTable : DataTable
        {
            public TFindDataTable() : base("TFind")
            {
                Columns.Add("ClmCbEnable", typeof(bool));
                DataColumn path = Columns.Add("ClmTxtFindPath", typeof(string));
                Columns.Add("ClmCbFollow", typeof(bool));
                Columns.Add("ClmCbFirstOnly", typeof(bool));
                // 同じフォルダーは2度入らない(ConstraintException)
                PrimaryKey = new DataColumn[] { path };
            }

            public TFindRow NewTFindRow()
            {
                return (TFindRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TFindRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TFindRow);
            }
        }

        public class TFindRow : DataRow
        {
            internal TFindRow(DataRowBuilder rb) : base(rb)
            {
            }

            public bool ClmCbEnable
            {
                get { return (bool)this["ClmCbEnable"]; }
                set { this["ClmCbEnable"] = value; }
            }

            public string ClmTxtFindPath
            {
                get { return (string)this["ClmTxtFindPath"]; }
                set { this["ClmTxtFindPath"] = value; }
            }

            public bool ClmCbFollow
            {
                get { return (bool)this["ClmCbFollow"]; }
                set { this["ClmCbFollow"] = value; }
            }

            public bool ClmCbFirstOnly
            {
                get { return (bool)this["ClmCbFirstOnly"]; }
                set { this["ClmCbFirstOnly"] = value; }
            }
        }
    }
}
