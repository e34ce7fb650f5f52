using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// デザインテーブルのセルの項目(フィーチャ等の種類ごとに派生する)
    /// </summary>
    public abstract class AbstractItem
    {
        /// <summary>フィーチャ等の種類</summary>
        public enum ItemType { Dimension, State, Tolerance, PartNumber, Color, Comment, Description, Prp, Parent, Hole, Variable, Thread }

        /// <summary>日本語表示用フラグ</summary>
        protected bool isJapanese;
        /// <summary>列の見出し(編集ダイアログのタイトル)</summary>
        protected string header;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isJapanese"> 日本語表示用フラグ </param>
        /// <param name="value"> 値 </param>
        /// <param name="header"> 列の見出し </param>
        protected AbstractItem( bool isJapanese, string value, string header )
        {
            this.isJapanese = isJapanese;
            this.Value = value ?? string.Empty;
            this.header = header;
            this.IsEditable = true;
        }

        /// <summary>編集できるか</summary>
        public bool IsEditable { get; set; }

        /// <summary>値(デザインテーブルのセルの文字列)</summary>
        public string Value { get; set; }

        /// <summary>グリッドには値を表示する</summary>
        public override string ToString()
        {
            return this.Value;
        }

        /// <summary>
        /// 編集ダイアログで値を編集します。
        /// </summary>
        /// <param name="owner"> 親フォーム </param>
        /// <returns> OK で閉じたら true </returns>
        public virtual bool Edit( Form owner )
        {
            using (var dialog = new ItemEdit(this.header, this.Value, this.GetChoices(), this.IsFixedChoice, this.Check))
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                this.Value = dialog.Value;
                return true;
            }
        }

        /// <summary>選択肢(なければ null で自由入力)</summary>
        protected virtual string[] GetChoices()
        {
            return null;
        }

        /// <summary>選択肢以外を入力できないか</summary>
        protected virtual bool IsFixedChoice
        {
            get { return false; }
        }

        /// <summary>入力値のチェック(エラーならメッセージを出して false)</summary>
        protected virtual bool Check( string value )
        {
            return true;
        }
    }
}
