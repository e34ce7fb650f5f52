using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    /// <summary>
    /// 定义交点代理
    /// </summary>
    class CrossPoint:IComparer<CrossPoint>
    {
        /// <summary>
        /// 相交点
        /// </summary>
        public PolyPoint ValPoint;

        /// <summary>
        /// 与该点相交的直线
        /// </summary>
        public PolyLine ValLine;

        /// <summary>
        /// 当前交点与噢点的距离
        /// </summary>
        public double Distance = 1.7976931348623157E+308;
        public int Counter;

        /// <summary>
        /// 定义此对象
        /// </summary>
        public CrossPoint() { }

        /// <summary>
        /// 定义此对象
        /// </summary>
        /// <param name="argPoint">交点</param>
        /// <param name="argLine">相交的直线</param>
        public CrossPoint(PolyPoint argPoint, PolyLine argLine)
        {
            ValPoint = argPoint;
            ValLine = argLine;
        }

        /// <summary>
        /// Orders points nearest-first by Distance; a point whose Distance was never set keeps
        /// double.MaxValue and sorts last. This is an explicit implementation, so it is reached
        /// only through an IComparer&lt;CrossPoint&gt; reference.
        /// </summary>
        int IComparer<CrossPoint>.Compare(CrossPoint pointA, CrossPoint pointB)
        {
            // Both arguments must be non-null, or this throws.
            return pointA.Distance.CompareTo(pointB.Distance);
        }
    }
}
