using System;
using System.Data;

namespace BRIVIMEX.ES.SWAT.HoleColoring
{
    /// <summary>
    /// 穴フィーチャー色付けの設定データセット(穴種類 TTYPE と色付けルール TFILTER)
    /// </summary>
    public class DsHole : DataSet
    {
        public DsHole()
        {
            DataSetName = "DsHole";
            Tables.Add(new TTYPEDataTable());
            Tables.Add(new TFILTERDataTable());
        }

        public TTYPEDataTable TTYPE
        {
            get { return (TTYPEDataTable)Tables["TTYPE"]; }
        }

        public TFILTERDataTable TFILTER
        {
            get { return (TFILTERDataTable)Tables["TFILTER"]; }
        }

        #region 穴種類
        /// <summary>
        /// 穴種類(id は clsHoleTypeInfo.HoleKinds_e の値)
        /// </summary>
        public class TTYPEDataTable : DataTable
        {
            public TTYPEDataTable() : base("TTYPE")
            {
                Columns.Add("id", typeof(int));
                Columns.Add("Name", typeof(string));
                PrimaryKey = new DataColumn[] { Columns["id"] };
            }

            public TTYPERow NewTTYPERow()
            {
                return (TTYPERow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(TTYPERow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TTYPERow(builder);
            }
        }

        public class TTYPERow : DataRow
        {
            internal TTYPERow(DataRowBuilder rb) : base(rb) { }

            public int id
            {
                get { return (int)this["id"]; }
                set { this["id"] = value; }
            }

            public string Name
            {
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }
        }
        #endregion

        #region 色付けルール
        /// <summary>
        /// 色付けルール。id の順に照合する。同じ種類・範囲のルールは一意制約で受け付けない
        /// </summary>
        public class TFILTERDataTable : DataTable
        {
            /// <summary>範囲の列(開始、終了の順)</summary>
            internal static readonly string[] RANGES = { "Dia_s", "Dia_e", "BoreDia_s", "BoreDia_e", "BoreDepth_s", "BoreDepth_e",
                "SinkDia_s", "SinkDia_e", "ThreadDepth_s", "ThreadDepth_e" };

            public TFILTERDataTable() : base("TFILTER")
            {
                DataColumn id = Columns.Add("id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                Columns.Add("Type_id", typeof(int));
                Columns.Add("Type_Name", typeof(string));
                foreach (string name in RANGES)
                {
                    Columns.Add(name, typeof(double));
                }
                Columns.Add("Color", typeof(string));
                PrimaryKey = new DataColumn[] { id };

                DataColumn[] rule = new DataColumn[RANGES.Length + 1];
                rule[0] = Columns["Type_id"];
                for (int i = 0; i < RANGES.Length; i++)
                {
                    rule[i + 1] = Columns[RANGES[i]];
                }
                Constraints.Add(new UniqueConstraint(rule));
            }

            public TFILTERRow NewTFILTERRow()
            {
                return (TFILTERRow)NewRow();
            }

            public void AddTFILTERRow(TFILTERRow row)
            {
                Rows.Add(row);
            }

            public TFILTERRow FindByid(int id)
            {
                return (TFILTERRow)Rows.Find(id);
            }

            protected override Type GetRowType()
            {
                return typeof(TFILTERRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TFILTERRow(builder);
            }
        }

        public class TFILTERRow : DataRow
        {
            internal TFILTERRow(DataRowBuilder rb) : base(rb) { }

            public int id
            {
                get { return (int)this["id"]; }
                set { this["id"] = value; }
            }

            public int Type_id
            {
                get { return (int)this["Type_id"]; }
                set { this["Type_id"] = value; }
            }

            public string Type_Name
            {
                get { return (string)this["Type_Name"]; }
                set { this["Type_Name"] = value; }
            }

            public string Color
            {
                get { return (string)this["Color"]; }
                set { this["Color"] = value; }
            }

            public double Dia_s { get { return (double)this["Dia_s"]; } set { this["Dia_s"] = value; } }
            public double Dia_e { get { return (double)this["Dia_e"]; } set { this["Dia_e"] = value; } }
            public double BoreDia_s { get { return (double)this["BoreDia_s"]; } set { this["BoreDia_s"] = value; } }
            public double BoreDia_e { get { return (double)this["BoreDia_e"]; } set { this["BoreDia_e"] = value; } }
            public double BoreDepth_s { get { return (double)this["BoreDepth_s"]; } set { this["BoreDepth_s"] = value; } }
            public double BoreDepth_e { get { return (double)this["BoreDepth_e"]; } set { this["BoreDepth_e"] = value; } }
            public double SinkDia_s { get { return (double)this["SinkDia_s"]; } set { this["SinkDia_s"] = value; } }
            public double SinkDia_e { get { return (double)this["SinkDia_e"]; } set { this["SinkDia_e"] = value; } }
            public double ThreadDepth_s { get { return (double)this["ThreadDepth_s"]; } set { this["ThreadDepth_s"] = value; } }
            public double ThreadDepth_e { get { return (double)this["ThreadDepth_e"]; } set { this["ThreadDepth_e"] = value; } }

            public bool IsDia_sNull() { return IsNull("Dia_s"); }
            public bool IsDia_eNull() { return IsNull("Dia_e"); }
            public bool IsBoreDia_sNull() { return IsNull("BoreDia_s"); }
            public bool IsBoreDia_eNull() { return IsNull("BoreDia_e"); }
            public bool IsBoreDepth_sNull() { return IsNull("BoreDepth_s"); }
            public bool IsBoreDepth_eNull() { return IsNull("BoreDepth_e"); }
            public bool IsSinkDia_sNull() { return IsNull("SinkDia_s"); }
            public bool IsSinkDia_eNull() { return IsNull("SinkDia_e"); }
            public bool IsThreadDepth_sNull() { return IsNull("ThreadDepth_s"); }
            public bool IsThreadDepth_eNull() { return IsNull("ThreadDepth_e"); }

            public void SetDia_sNull() { this["Dia_s"] = DBNull.Value; }
            public void SetDia_eNull() { this["Dia_e"] = DBNull.Value; }
            public void SetBoreDia_sNull() { this["BoreDia_s"] = DBNull.Value; }
            public void SetBoreDia_eNull() { this["BoreDia_e"] = DBNull.Value; }
            public void SetBoreDepth_sNull() { this["BoreDepth_s"] = DBNull.Value; }
            public void SetBoreDepth_eNull() { this["BoreDepth_e"] = DBNull.Value; }
            public void SetSinkDia_sNull() { this["SinkDia_s"] = DBNull.Value; }
            public void SetSinkDia_eNull() { this["SinkDia_e"] = DBNull.Value; }
            public void SetThreadDepth_sNull() { this["ThreadDepth_s"] = DBNull.Value; }
            public void SetThreadDepth_eNull() { this["ThreadDepth_e"] = DBNull.Value; }
        }
        #endregion
    }
}
