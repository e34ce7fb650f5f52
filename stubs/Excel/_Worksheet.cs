// スタンドイン: Microsoft.Office.Interop.Excel の _Worksheet(Worksheet が実装する。作業中のシートのキャスト先)。
namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
    }
}
