namespace TemplateDesign.Common
{
    /// <summary>
    /// 値の変換(テンプレート設計の各画面共通)
    /// </summary>
    public static class Cls_Utility
    {
        /// <summary>
        /// 値を文字列にする(null は空文字)
        /// </summary>
        /// <param name="value">値</param>
        public static string func_ValueToString(object value)
        {
            return value == null ? "" : value.ToString();
        }
    }
}
