using System;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 入力値チェック(全機能共通)
    /// </summary>
    public class InputCheck
    {
        /// <summary>文字列チェックの種類</summary>
        public enum CheckTextType
        {
            /// <summary>名前に使える文字(記号 \ / : * ? " &lt; &gt; | @ を含まない)</summary>
            校正文字,
            /// <summary>フォルダーパス(ドライブ指定のコロン以外に : * ? " &lt; &gt; | を含まない)</summary>
            ディレクトリパス,
            /// <summary>ファイル名(\ / : * ? " &lt; &gt; | を含まない)</summary>
            ファイル名,
            /// <summary>ファイル名の別名(InputCheckText2 では 255 文字まで)</summary>
            FileName = ファイル名,
            /// <summary>ディレクトリパスの別名(InputCheckText2 では 248 文字まで)</summary>
            Path = ディレクトリパス,
            /// <summary>ファイル名の別名</summary>
            cttFileName = ファイル名,
            /// <summary>ディレクトリパスの別名</summary>
            WINDOWS_FOLDER = ディレクトリパス,
            /// <summary>ファイル名の別名</summary>
            WINDOWS_FILE = ファイル名,
            /// <summary>ファイル名の別名(021 類似コピーの新しいファイル名)</summary>
            Alfabet = ファイル名,
        }

        /// <summary>数値チェックの種類</summary>
        public enum CheckNumericType
        {
            /// <summary>-500m～500m(モデルの大きさの上限)</summary>
            None,
            /// <summary>0 を超え 500m 未満</summary>
            Positive,
        }

        #region 文字列チェック
        /// <summary>
        /// 文字列チェック
        /// </summary>
        /// <param name="type">チェックの種類</param>
        /// <param name="text">チェックする文字列</param>
        /// <returns>true:正常 false:使えない文字あり</returns>
        public static bool InputCheckText(CheckTextType type, string text)
        {
            if (text == null)
            {
                return false;
            }
            switch (type)
            {
                case CheckTextType.校正文字:
                    return text.IndexOfAny(@"\/:*?""<>|@".ToCharArray()) < 0;
                case CheckTextType.ディレクトリパス:
                    // ドライブ文字の後のコロンだけは許す
                    string rest = (text.Length >= 2 && text[1] == ':') ? text.Substring(2) : text;
                    return rest.IndexOfAny(@":*?""<>|".ToCharArray()) < 0;
                case CheckTextType.ファイル名:
                    return text.Length > 0 && text.IndexOfAny(@"\/:*?""<>|".ToCharArray()) < 0;
            }
            return false;
        }

        /// <summary>
        /// 文字列チェック(誤りの種類を返す)
        /// </summary>
        /// <param name="type">FileName または Path</param>
        /// <param name="text">チェックする文字列</param>
        /// <returns>0:正常 1:使えない文字あり 2:長すぎる</returns>
        public static int InputCheckText2(CheckTextType type, string text)
        {
            bool isPath = type == CheckTextType.Path;
            if (!InputCheckText(type, text))
            {
                return 1;
            }
            return text.Length > (isPath ? 248 : 255) ? 2 : 0;
        }

        /// <summary>
        /// 数値チェック
        /// </summary>
        /// <param name="text">チェックする文字列</param>
        /// <returns>true:数値 false:数値でない</returns>
        public static bool IsNumeric(string text)
        {
            double value;
            return double.TryParse(text, out value);
        }
        #endregion

        #region 数値チェック
        /// <summary>
        /// 数値チェック(長さはメートル)
        /// </summary>
        /// <param name="type">チェックの種類</param>
        /// <param name="value">チェックする値</param>
        /// <returns>true:範囲内 false:範囲外</returns>
        public static bool InputCheckNumeric(CheckNumericType type, double value)
        {
            return (type == CheckNumericType.Positive ? 0 < value : -500 < value) && value < 500;
        }
        #endregion

        #region 単位変換
        /// <summary>
        /// 角度の単位変換
        /// </summary>
        /// <param name="inUnit">変換前の単位(1:度 4:ラジアン)</param>
        /// <param name="value">変換前の値</param>
        /// <param name="outUnit">変換後の単位(1:度 4:ラジアン)</param>
        /// <param name="result">変換後の値</param>
        /// <returns>true:変換した false:知らない単位</returns>
        public static bool DataConvertAngle(int inUnit, double value, int outUnit, out double result)
        {
            result = 0;
            if ((inUnit != 1 && inUnit != 4) || (outUnit != 1 && outUnit != 4))
            {
                return false;
            }
            double deg = inUnit == 4 ? value * 180 / Math.PI : value;
            result = outUnit == 4 ? deg * Math.PI / 180 : deg;
            return true;
        }

        /// <summary>長さの単位ごとの 1 単位のメートル(1:m 2:cm 3:mm 4:μm 5:nm 6:Å 7:フィート 8:フィート・インチ(インチで扱う) 9:インチ 10:ミル 11:マイクロインチ)</summary>
        private static readonly double[] LengthUnitMeter = { 0, 1, 0.01, 0.001, 1e-6, 1e-9, 1e-10, 0.3048, 0.0254, 0.0254, 0.0000254, 0.0000000254 };

        /// <summary>
        /// 長さの単位変換
        /// </summary>
        /// <param name="inUnit">変換前の単位(1～11)</param>
        /// <param name="value">変換前の値</param>
        /// <param name="outUnit">変換後の単位(1～11)</param>
        /// <param name="result">変換後の値</param>
        /// <returns>true:変換した false:知らない単位</returns>
        public static bool DataConvertLength(int inUnit, double value, int outUnit, out double result)
        {
            result = 0;
            if (inUnit < 1 || inUnit > 11 || outUnit < 1 || outUnit > 11)
            {
                return false;
            }
            result = value * LengthUnitMeter[inUnit] / LengthUnitMeter[outUnit];
            return true;
        }
        #endregion
    }
}
