namespace BRIVIMEX.ES.SWAT.OpenAssemblyEx.Properties {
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
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.OpenAssemblyEx.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource Lookup
        ///   を上書きします。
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
        
        /// <summary>
        ///   OpenAssemblyEx に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル (*.sldasm;*.slddrw)|*.sldasm;*.slddrw|全てのファイル (*.*)|*.* に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string FIL_ASM {
            get {
                return ResourceManager.GetString("FIL_ASM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   参照モデルの場所が、部品表と異なります。OpenAssemblyが部品表の場所をもとにして、正しいと思われる場所を参照するように自動訂正いたしました。({0}) に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string INF_CUR {
            get {
                return ResourceManager.GetString("INF_CUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リンク切れ {0} に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string INF_LNK {
            get {
                return ResourceManager.GetString("INF_LNK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リンク切れ {0} [メモリ上] に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string INF_MEM {
            get {
                return ResourceManager.GetString("INF_MEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   参照モデルの場所が、部品表と異なります。(部品表にしたがって開いています。参照モデルの場所が正しくない場合は、OpenAssemblyをもう一度起動し、今度は【OKを押す】を選択してください。) ({0}) に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string INF_OPN {
            get {
                return ResourceManager.GetString("INF_OPN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   参照モデルの場所を見つけることはできましたが、部品表と場所、ファイル名が異なります。OpenAssemblyが部品表の場所とファイル名をもとにして、正しいと思われる場所を参照するように自動訂正いたしました。OpenAssemblyはこのままでも動作はしますが、場合により保存するかどうかはご判断ください ({0}) に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string INF_OPT {
            get {
                return ResourceManager.GetString("INF_OPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」を{1}に変更していますか? に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CHANGE {
            get {
                return ResourceManager.GetString("MSG_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   このアセンブリを認識できませんでした。 に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CLEAR {
            get {
                return ResourceManager.GetString("MSG_CLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   部品表内で参照されている下位モデルと、OpenAssemblyExで検出された下位モデルの数が合わないため、この下位アセンブリはチェックしていません。あとで、もう一度下位モデルを元に戻してください に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DISABLED {
            get {
                return ResourceManager.GetString("MSG_DISABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   異なる場所（{0}）に同じ名前のファイルが存在します に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DUPE {
            get {
                return ResourceManager.GetString("MSG_DUPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」はすでに存在しています に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DUPE_FNAME {
            get {
                return ResourceManager.GetString("MSG_DUPE_FNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルのバックアップに失敗{0} に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ERR_BAK {
            get {
                return ResourceManager.GetString("MSG_ERR_BAK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   参照モデルの変更結果を処理中にエラーが発生{0} に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ERR_CHG {
            get {
                return ResourceManager.GetString("MSG_ERR_CHG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更に失敗しました {0} に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ERR_CHG2 {
            get {
                return ResourceManager.GetString("MSG_ERR_CHG2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択したファイルはありません に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ERR_EXIST {
            get {
                return ResourceManager.GetString("MSG_ERR_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択されたファイルはすでに開かれています。
        ///先に閉じるか、SolidWorksを再起動してください  に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ERR_OPEN {
            get {
                return ResourceManager.GetString("MSG_ERR_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recoveryフォルダ作成に失敗{0} に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ERR_RECOV {
            get {
                return ResourceManager.GetString("MSG_ERR_RECOV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新しい参照先フォルダに書込権限が無いため、ファイルの新規作成ができません。
        ///権限を追加するか、書込権限のあるフォルダに変更してください  に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_FLD_AUTH {
            get {
                return ResourceManager.GetString("MSG_FLD_AUTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EPDMフォルダが抽出されていないものがあります。
        ///ごと開いて下位参照ファイルをハードディスクに抽出しますか  に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETLAST {
            get {
                return ResourceManager.GetString("MSG_GETLAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名として適切ではありません。
        ///ファイル名を直してください  に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_INVALID_FNAME {
            get {
                return ResourceManager.GetString("MSG_INVALID_FNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスの指定が無効です  に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_INVALID_PATH {
            get {
                return ResourceManager.GetString("MSG_INVALID_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すでにリンク切れパーツがあります。
        ///BOMを開いて上書き保存した方が良いです( リンク切れパーツがあると、検出できないモデルが出てきます。
        ///また、検出したモデルのリンク切れ状態は次からは無視されます。
        ///あとで、SolidWorksを再起動、リンク切れパーツを再リンク、上書き保存、OpenAssemblyExを再起動し、作業を継続させてください) に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_NO_BREAK {
            get {
                return ResourceManager.GetString("MSG_NO_BREAK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更するリストはありません。
        ///次へ を押してください  に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_NO_CHANGE {
            get {
                return ResourceManager.GetString("MSG_NO_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスが指定されていません に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_NULL_PATH {
            get {
                return ResourceManager.GetString("MSG_NULL_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///  に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_REF_DESC {
            get {
                return ResourceManager.GetString("MSG_REF_DESC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルをリネームしますか に類似した型付けされたアクセスにより、
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENAME {
            get {
                return ResourceManager.GetString("MSG_RENAME", resourceCulture);
            }
        }
    }
}
