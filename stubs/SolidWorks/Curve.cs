// スタンドイン: CADホストの曲線 Curve(プロジェクトはフィールドの型としてだけ使う)。
namespace SolidWorks.Interop.sldworks
{
    public class Curve
    {
    }
}
