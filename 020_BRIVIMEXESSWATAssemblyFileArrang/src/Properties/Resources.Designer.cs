namespace BRIVIMEX.ES.SWAT.AssemblyFileArrangement.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型付けされたリソース クラスです。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.AssemblyFileArrangement.Properties.Resources", typeof(Resources).Assembly);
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
        
        /// <summary>
        ///   Assembly File Arrangement に類似した現地語に調整された文字列を検索します。
        /// </summary>
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アセンブリ情報 : {1}
        ///アセンブリファイル : {0}に類似した現地語に調整された文字列を検索します。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   同じフォルダを指定しています。
        ///指定先フォルダを変更してください。に類似した現地語に調整された文字列を検索します。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択ファイルがアセンブリのファイル(*.SLDASM)ではありません。に類似した現地語に調整された文字列を検索します。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パーツの出力先を指定してください。に類似した現地語に調整された文字列を検索します。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   整理が完遂しました。に類似した現地語に調整された文字列を検索します。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定したフォルダは存在しません。
        ///フォルダを確認して下さい。に類似した現地語に調整された文字列を検索します。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   整理せるフォルダを選択してください。に類似した現地語に調整された文字列を検索します。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定したファイルは存在しません。
        ///ファイルを確認して下さい。に類似した現地語に調整された文字列を検索します。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アセンブリファイル (*.SLDASM)|*.SLDASM に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OFD_001 {
            get {
                return ResourceManager.GetString("OFD_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   整理するアセンブリのファイルを選択してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OFD_002 {
            get {
                return ResourceManager.GetString("OFD_002", resourceCulture);
            }
        }
    }
}
