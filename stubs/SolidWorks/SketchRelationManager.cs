// スタンドイン: CADホストのスケッチ拘束マネージャー SketchRelationManager(取得されるだけで、メンバーは呼ばれない)。
namespace SolidWorks.Interop.sldworks
{
    public class SketchRelationManager
    {
        internal SketchRelationManager() { }
    }
}
