// スタンドイン: CADホストのスケッチ点 SketchPoint(線の端点の座標)。
namespace SolidWorks.Interop.sldworks
{
    public class SketchPoint
    {
        internal SketchPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get { return 0; } }
    }
}
