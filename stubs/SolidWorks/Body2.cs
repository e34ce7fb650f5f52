// スタンドイン: CADホストのボディ Body2。面の body 属性の名前ひとつがボディひとつ(文書ごとに同じオブジェクト)。
namespace SolidWorks.Interop.sldworks
{
    public class Body2
    {
        internal readonly string name;

        internal Body2(string name)
        {
            this.name = name;
        }
    }
}
