namespace BRIVIMEX.ES.SWAT.Sketch3DPoint.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.Sketch3DPoint.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   極座標 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string cmbUnit_item1 {
            get {
                return ResourceManager.GetString("cmbUnit_item1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   直交座標 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string cmbUnit_item2 {
            get {
                return ResourceManager.GetString("cmbUnit_item2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カンマ区切りファイル (*.csv)|*.csv に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string fd_Filter1 {
            get {
                return ResourceManager.GetString("fd_Filter1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すべてのファイル (*.*)|*.* に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string fd_Filter2 {
            get {
                return ResourceManager.GetString("fd_Filter2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CSV ファイルに類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string fd_Filter3 {
            get {
                return ResourceManager.GetString("fd_Filter3", resourceCulture);
            }
        }
        
        internal static string fd_Title1 {
            get {
                return ResourceManager.GetString("fd_Title1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読込 CSV ファイル に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string fd_Title2 {
            get {
                return ResourceManager.GetString("fd_Title2", resourceCulture);
            }
        }
        
        internal static string FILLET_NAME {
            get {
                return ResourceManager.GetString("FILLET_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   - に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LBL_SUFFIX_RETU {
            get {
                return ResourceManager.GetString("LBL_SUFFIX_RETU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象のモデルが開いていることを確認してください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象の図面が開いていることを確認してください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3Dポイント設定ファイルの読込に失敗しました:  に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3Dポイント設定ファイル:  に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象の部品が開いていることを確認してください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行  に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スケッチの色を入力してください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   半径Rが数値ではありません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   角度0が数値ではありません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   角度θが数値ではありません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   角度φが数値ではありません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   角度θが0～180°ではありません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   角度φが-180～180°ではありません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X座標が数値ではありません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Y座標が数値ではありません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Z座標が数値ではありません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_016 {
            get {
                return ResourceManager.GetString("MSG_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたデータに誤りがあります。必須項目がないため、この行のデータを無視し処理を継続します。 X座標（Xは数値）が未入力です。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_017 {
            get {
                return ResourceManager.GetString("MSG_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたデータに誤りがあります。必須項目がないため、この行のデータを無視し処理を継続します。 Y座標（Yは数値）が未入力です。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_018 {
            get {
                return ResourceManager.GetString("MSG_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたデータに誤りがあります。必須項目がないため、この行のデータを無視し処理を継続します。 Z座標（Zは数値）が未入力です。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_019 {
            get {
                return ResourceManager.GetString("MSG_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたデータに誤りがあります。必須項目がないため、この行のデータを無視し処理を継続します。 半径Rが未入力です。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_020 {
            get {
                return ResourceManager.GetString("MSG_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたデータに誤りがあります。必須項目がないため、この行のデータを無視し処理を継続します。 角度0が未入力です。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_021 {
            get {
                return ResourceManager.GetString("MSG_021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたデータに誤りがあります。必須項目がないため、この行のデータを無視し処理を継続します。 角度θが未入力です。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_022 {
            get {
                return ResourceManager.GetString("MSG_022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたデータに誤りがあります。必須項目がないため、この行のデータを無視し処理を継続します。 角度φが未入力です。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_023 {
            get {
                return ResourceManager.GetString("MSG_023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの読み込みを中止しました。読込ファイルを開いて行データを修正してください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_024 {
            get {
                return ResourceManager.GetString("MSG_024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X座標、半径Rが未入力です。
        ///処理を続けますか？
        ///
        ///はい
        ///　欠損値はそのまま処理を継続します。
        ///いいえ
        ///　ファイルの読み込みを中止します。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_025 {
            get {
                return ResourceManager.GetString("MSG_025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3Dポイントを設定してください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_026 {
            get {
                return ResourceManager.GetString("MSG_026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   半径Rが0以下は入力不可です。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_027 {
            get {
                return ResourceManager.GetString("MSG_027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3Dポイント設定ファイルの保存先を指定してください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_028 {
            get {
                return ResourceManager.GetString("MSG_028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   複数スケッチ選択時は番号（接尾番号に数値）が指定できません。 番号をクリアしてください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_029 {
            get {
                return ResourceManager.GetString("MSG_029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3Dポイント設定ファイル保存時にエラーが発生しました。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_030 {
            get {
                return ResourceManager.GetString("MSG_030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力対象のパートファイルがオープンされていません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_031 {
            get {
                return ResourceManager.GetString("MSG_031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3Dスケッチドキュメントがオープンされていません。対象とする3Dスケッチを開いてから作業を開始してください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_032 {
            get {
                return ResourceManager.GetString("MSG_032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力対象の3Dスケッチがオープンされていないため、処理を行う事はできません。対象とする3Dスケッチを開いてから再度実行を行ってください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_033 {
            get {
                return ResourceManager.GetString("MSG_033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名称が指定されていないため名前付けを行う事はできません。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_034 {
            get {
                return ResourceManager.GetString("MSG_034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3Dポイントの設定後に実行してください。（未入力もエラーとなります） に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_035 {
            get {
                return ResourceManager.GetString("MSG_035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   操作を行うにはソリッドボディを１つ以上選択し、実行してください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_036 {
            get {
                return ResourceManager.GetString("MSG_036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   操作を行うにはソリッドボディを選択してください。 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_037 {
            get {
                return ResourceManager.GetString("MSG_037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   明示的変更の破棄 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_038 {
            get {
                return ResourceManager.GetString("MSG_038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インメモリモデル に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_039 {
            get {
                return ResourceManager.GetString("MSG_039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   明示的変更の削除 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_040 {
            get {
                return ResourceManager.GetString("MSG_040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フィーチャ数 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_041 {
            get {
                return ResourceManager.GetString("MSG_041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ミラー に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_042 {
            get {
                return ResourceManager.GetString("MSG_042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対称 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_043 {
            get {
                return ResourceManager.GetString("MSG_043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編み物丸み（スケッチ支援丸み１） に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_044 {
            get {
                return ResourceManager.GetString("MSG_044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   丸み付け に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_045 {
            get {
                return ResourceManager.GetString("MSG_045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   押し出し に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_046 {
            get {
                return ResourceManager.GetString("MSG_046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ボディ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_047 {
            get {
                return ResourceManager.GetString("MSG_047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ソリッドボディ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_048 {
            get {
                return ResourceManager.GetString("MSG_048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   直線 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_049 {
            get {
                return ResourceManager.GetString("MSG_049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スイープ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_050 {
            get {
                return ResourceManager.GetString("MSG_050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   点 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_051 {
            get {
                return ResourceManager.GetString("MSG_051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スケッチ点 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_052 {
            get {
                return ResourceManager.GetString("MSG_052", resourceCulture);
            }
        }
        
        internal static string MSG_053 {
            get {
                return ResourceManager.GetString("MSG_053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   粉体塗装CAD に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Title {
            get {
                return ResourceManager.GetString("Msg_Title", resourceCulture);
            }
        }
        
        internal static string PI {
            get {
                return ResourceManager.GetString("PI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   半径 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string POLAR_X_NAME {
            get {
                return ResourceManager.GetString("POLAR_X_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   角度１ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string POLAR_Y_NAME {
            get {
                return ResourceManager.GetString("POLAR_Y_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   角度２ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string POLAR_Z_NAME {
            get {
                return ResourceManager.GetString("POLAR_Z_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ｘ座標 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RECT_X_NAME {
            get {
                return ResourceManager.GetString("RECT_X_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ｙ座標 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RECT_Y_NAME {
            get {
                return ResourceManager.GetString("RECT_Y_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ｚ座標 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RECT_Z_NAME {
            get {
                return ResourceManager.GetString("RECT_Z_NAME", resourceCulture);
            }
        }
    }
}
