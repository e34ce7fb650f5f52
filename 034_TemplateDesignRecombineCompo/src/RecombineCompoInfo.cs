using SolidWorks.Interop.sldworks;

namespace TemplateDesign.RecombineCompo
{
    /// <summary>
    /// 構成部品組み換えの1行分の情報(画面の行と、設定完了後の戻り値)
    /// </summary>
    public class RecombineCompoInfo
    {
        /// <summary>階層(ルートは0)</summary>
        public int level;
        /// <summary>抑制されている(グレーアウト)なら1</summary>
        public int grayedoutFlg;
        /// <summary>構成部品名(表示名)</summary>
        public string compoName;
        /// <summary>参照しているコンフィギュレーション名</summary>
        public string configuration;
        /// <summary>読み込み時に参照していたコンフィギュレーション名</summary>
        public string beforeConfiguration;
        /// <summary>ファイルパス</summary>
        public string pathName;
        /// <summary>親のファイルパス</summary>
        public string parentPathName;
        /// <summary>処理(参照切替・置換・削除・追加)</summary>
        public string process;
        /// <summary>置換・追加するファイルパス</summary>
        public string afterPathName;
        /// <summary>変更後のコンフィギュレーション名</summary>
        public string afterConfiguration;
        /// <summary>構成部品</summary>
        public Component2 swComp;
    }

    /// <summary>
    /// ツリーグリッドの列番号(デザイナーの列の順)
    /// </summary>
    public enum TreeGridNodeColumnNo
    {
        /// <summary>構成部品</summary>
        CONPONENTWORD = 0,
        /// <summary>コンフィギュレーション</summary>
        CONFIGURATION = 1,
        /// <summary>処理</summary>
        PROCESS = 2,
        /// <summary>ファイル(置換・追加するファイル)</summary>
        AFTERFILEPATH = 3,
        /// <summary>ファイル選択ボタン</summary>
        FILESELECT = 4,
        /// <summary>変更後のコンフィギュレーション</summary>
        AFTERCONFIGANAME = 5,
        /// <summary>ファイルパス</summary>
        BEFORECONFIGURATION = 6,
        /// <summary>元のコンフィギュレーション</summary>
        ORIGINALCONFIGURATION = 7,
    }
}
