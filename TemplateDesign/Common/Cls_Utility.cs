using System;
using System.Globalization;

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

        /// <summary>
        /// 値を数値にする(変換できないときは double.MinValue)
        /// </summary>
        /// <param name="value">値</param>
        public static double func_ValueToDouble(object value)
        {
            double result;
            if (!double.TryParse(func_ValueToString(value), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                return double.MinValue;
            }
            return result;
        }

        /// <summary>
        /// 文字列が等しいか(大文字小文字・全角半角を区別しない)
        /// </summary>
        /// <param name="str1">文字列1</param>
        /// <param name="str2">文字列2</param>
        public static bool func_IsCompareString(string str1, string str2)
        {
            return string.Compare(str1, str2, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth) == 0;
        }

        /// <summary>
        /// object配列を型付きの配列にする
        /// </summary>
        /// <param name="objs">object配列</param>
        public static T[] func_ObjectToArray<T>(object[] objs)
        {
            return Array.ConvertAll(objs, o => (T)o);
        }
    }
}
