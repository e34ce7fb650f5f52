// スタンドイン環境: UpDownBase.Text の設定(.NET Framework の動き)。
// .NET は Text の設定の終わりに ChangingText を必ず false に戻すので、コードが Text に入れた数値は
// 編集された値(UserEdit)として検証され、NumericUpDown.Value に入る。Mono は戻さず、生成時に表示を
// 書き直したまま true が残るため、最初に設定した Text が編集と見なされず Value は 0 のままになる。
// Text の設定の後に ChangingText を false に戻す。Harmony で一度だけ差し込む。
using System.Windows.Forms;
using HarmonyLib;

namespace Stubs
{
    public static class UpDownBaseText
    {
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            new Harmony("stubs.updownbasetext").Patch(AccessTools.PropertySetter(typeof(UpDownBase), "Text"),
                postfix: new HarmonyMethod(typeof(UpDownBaseText).GetMethod(nameof(Postfix))));
        }

        public static void Postfix(ref bool ___changing_text)
        {
            ___changing_text = false;
        }
    }
}
