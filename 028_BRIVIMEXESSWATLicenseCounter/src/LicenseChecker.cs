namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
  /// <summary>
  /// 028 に組み込む 029 の LicenseChecker: 029 の MSG_005(ライセンスが認証されていません。)は 028 では
  /// Excel の取得の失敗なので、認証のメッセージだけ 028 の MSG_NOT_LICENSED にする
  /// </summary>
  partial class LicenseChecker
  {
    private class Resources : Properties.Resources
    {
      internal static new string MSG_005 { get { return Properties.Resources.MSG_NOT_LICENSED; } }
    }
  }
}
