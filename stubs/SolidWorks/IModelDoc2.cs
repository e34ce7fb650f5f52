// スタンドイン: CADホストの文書のインターフェイス IModelDoc2(ModelDoc2 が実装する)。
namespace SolidWorks.Interop.sldworks
{
    public interface IModelDoc2
    {
        string GetPathName();

        /// <summary>開いている次の文書(最後なら null)</summary>
        object GetNext();
    }
}
