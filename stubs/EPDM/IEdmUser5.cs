// スタンドイン: PDM ボールト(EPDM.Interop.epdm)のユーザー IEdmUser5。
namespace EPDM.Interop.epdm
{
    public class IEdmUser5
    {
        internal IEdmUser5(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
