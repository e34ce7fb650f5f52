/*
 * Snapshots a dimension's value, tolerance type and upper and lower tolerance limits from a
 * DisplayDimension when it is constructed. RemoveValue later writes that snapshot back onto the
 * same Dimension object, undoing any edits made to it in the meantime.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.ToleranceSet
{
    /// <summary>
    /// バックアップするデータ
    /// </summary>
    public class DimBuckUp
    {
        // 寸法
        private Dimension Dim;
        // 寸法値
        private double DimVal;
        // 公差の種類
        int DimType;
        // 最大公差
        private double TolMax;
        // 最小公差
        private double TolMin;
        /// <summary>
        /// 表示寸法
        /// </summary>
        private DisplayDimension DisDim;

        /// <summary>
        /// DimBuckUpクラス
        /// </summary>
        /// <param name="_DisDimList">表示寸法</param>
        public DimBuckUp(DisplayDimension _DisDimList)
        {
            // All state is captured here, so the snapshot reflects the dimension as it is at
            // construction time, not when RemoveValue runs.
            Dainyu(_DisDimList);
        }

        /// <summary>
        /// 表示寸法入力
        /// </summary>
        /// <param name="DisDimList">表示寸法</param>
        void Dainyu(DisplayDimension DisDimList)
        {
            this.DisDim = DisDimList;
            Dim = DisDimList.GetDimension();
            DimVal = Dim.Value;
            // Tolerance comes back as an object and must be cast to DimensionTolerance to read the
            // type and limits.
            DimensionTolerance DimTol = (DimensionTolerance)Dim.Tolerance;
            DimType = DimTol.Type;
            TolMax = DimTol.GetMaxValue();
            TolMin = DimTol.GetMinValue();
        }

        /// <summary>
        /// 寸法値、公差を入ってるデータを反映
        /// </summary>
        public void RemoveValue()
        {
            // The value is written first, then the tolerance type, then the limits; SetValues
            // takes the minimum before the maximum, which matches the stored TolMin and TolMax.
            Dim.SetValue2(DimVal, 1);
            ((DimensionTolerance)Dim.Tolerance).Type = DimType;
            ((DimensionTolerance)Dim.Tolerance).SetValues(TolMin, TolMax);
        }
    }
}
