// スタンドイン: ドキュメントマネージャ(SolidWorks.Interop.swdocumentmgr)のクラスファクトリーの実体 SwDMClassFactoryClass。
namespace SolidWorks.Interop.swdocumentmgr
{
    public class SwDMClassFactoryClass : SwDMClassFactory
    {
    }
}
