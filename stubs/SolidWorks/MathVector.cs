// スタンドイン: CADホストのベクトル MathVector。
namespace SolidWorks.Interop.sldworks
{
    public class MathVector
    {
        private readonly double[] v;

        internal MathVector(double[] v)
        {
            this.v = (double[])v.Clone();
        }

        /// <summary>成分(double[3])</summary>
        public object ArrayData
        {
            get { return v.Clone(); }
        }
    }
}
