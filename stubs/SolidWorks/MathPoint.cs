// スタンドイン: CADホストの点 MathPoint。
namespace SolidWorks.Interop.sldworks
{
    public class MathPoint
    {
        private readonly double[] p;

        internal MathPoint(double[] p)
        {
            this.p = (double[])p.Clone();
        }

        /// <summary>座標(double[3])</summary>
        public object ArrayData
        {
            get { return p.Clone(); }
        }

        /// <summary>変換した点</summary>
        public object MultiplyTransform(MathTransform Transform)
        {
            return new MathPoint(Transform.Apply(p));
        }
    }
}
