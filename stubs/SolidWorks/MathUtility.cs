// スタンドイン: CADホストの MathUtility(点とベクトルを作る)。
namespace SolidWorks.Interop.sldworks
{
    public class MathUtility
    {
        public object CreatePoint(object ArrayDataIn)
        {
            return new MathPoint((double[])ArrayDataIn);
        }

        public object CreateVector(object ArrayDataIn)
        {
            return new MathVector((double[])ArrayDataIn);
        }
    }
}
