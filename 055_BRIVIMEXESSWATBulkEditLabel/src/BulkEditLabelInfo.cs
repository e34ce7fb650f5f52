using System;
using System.IO;

using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.BulkEditLabel
{
    /// <summary>
    /// 設定変更イベント
    /// </summary>
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

    /// <summary>
    /// 設定変更イベントの引数(変更後の設定)
    /// </summary>
    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(BulkEditLabelInfo info)
        {
            Info = info;
        }

        /// <summary>変更後の設定</summary>
        public BulkEditLabelInfo Info { get; private set; }
    }

    /// <summary>
    /// ビューラベル一括編集の設定(ラベルの書式)。設定ファイル BulkEditLabel.ini に保存する
    /// </summary>
    public class BulkEditLabelInfo
    {
        #region :: 定数 ::

        // 書式の中でビュー名、尺度、シート名に置き換える文字
        public const string TAG_VIEW_NAME = "<ビュー名>";
        public const string TAG_SCALE = "<尺度>";
        public const string TAG_SHEET_NAME = "<シート名>";

        // 設定ファイル
        private const string INI_NAME = "BulkEditLabel.ini";
        private const string SEC_SETTING = "Setting";
        private const string KEY_FORMAT = "Format";

        // 設定がないときの書式
        private const string DEFAULT_FORMAT = TAG_VIEW_NAME + " 尺度 " + TAG_SCALE;

        #endregion

        /// <summary>
        /// 設定が変わったとき(変更後の設定を渡す)
        /// </summary>
        public event ChangeEventHandler Change;

        /// <summary>ラベルの書式</summary>
        public string Format { get; private set; }

        private BulkEditLabelInfo(string format)
        {
            Format = format;
        }

        /// <summary>
        /// 設定ファイルから読む(なければ既定の書式)
        /// </summary>
        public static BulkEditLabelInfo Read()
        {
            string format = Utility.GetIniFileString(SEC_SETTING, KEY_FORMAT, IniPath());
            return new BulkEditLabelInfo(format == "Error" ? DEFAULT_FORMAT : format);
        }

        /// <summary>
        /// 書式を変えた設定を保存し、Change で通知する。変更後の設定(通知先を引き継ぐ)を返す
        /// </summary>
        public BulkEditLabelInfo Update(string format)
        {
            Utility.SetIniFileString(SEC_SETTING, KEY_FORMAT, format, IniPath());
            BulkEditLabelInfo info = new BulkEditLabelInfo(format);
            info.Change = Change;
            if (Change != null) Change(this, new ChangeEventArgs(info));
            return info;
        }

        /// <summary>
        /// ビュー名、尺度、シート名を書式に入れたラベル
        /// </summary>
        public string GetLabel(string viewName, string scale, string sheetName)
        {
            return Format.Replace(TAG_VIEW_NAME, viewName).Replace(TAG_SCALE, scale).Replace(TAG_SHEET_NAME, sheetName);
        }

        private static string IniPath()
        {
            return Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.BulkEditLabel), INI_NAME);
        }
    }
}
