// スタンドイン: CADホストのアプリケーションのインターフェイス ISldWorks(SldWorks が実装する)。
namespace SolidWorks.Interop.sldworks
{
    public interface ISldWorks
    {
        /// <summary>アクティブな文書(なければ null)</summary>
        dynamic ActiveDoc { get; }

        /// <summary>開いている最初の文書(なければ null)</summary>
        object GetFirstDocument();

        ModelDoc2 OpenDoc6(string FileName, int Type, int Options, string Configuration, ref int Errors, ref int Warnings);
    }
}
