// スタンドイン: CADホストの選択データ SelectData(選択の付帯情報。スタンドインの選択では使わない)。
namespace SolidWorks.Interop.sldworks
{
    public class SelectData
    {
    }
}
