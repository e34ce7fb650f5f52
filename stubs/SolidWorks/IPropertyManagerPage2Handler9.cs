// スタンドイン: CADホストのプロパティマネージャーページのハンドラ(SolidWorks.Interop.swpublished)。
// プロジェクトが実装する通知だけを持つ。
namespace SolidWorks.Interop.swpublished
{
    public interface IPropertyManagerPage2Handler9
    {
        void AfterActivation();
        void OnClose(int Reason);
        void AfterClose();
        void OnGroupCheck(int Id, bool Checked);
        void OnGroupExpand(int Id, bool Expanded);
        bool OnHelp();
    }
}
