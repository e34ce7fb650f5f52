// スタンドイン: CADホストのエッジの曲線パラメーター CurveParamData(始点と終点、double[3])。
namespace SolidWorks.Interop.sldworks
{
    public class CurveParamData
    {
        internal CurveParamData(double[] start, double[] end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public object StartPoint { get; private set; }

        public object EndPoint { get; private set; }
    }
}
