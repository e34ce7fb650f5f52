// スタンドイン: CADホストのアプリケーションのインターフェイス ISldWorks(SldWorks が実装する)。
namespace SolidWorks.Interop.sldworks
{
    public interface ISldWorks
    {
        /// <summary>アクティブな文書(なければ null)</summary>
        dynamic ActiveDoc { get; }
    }
}
