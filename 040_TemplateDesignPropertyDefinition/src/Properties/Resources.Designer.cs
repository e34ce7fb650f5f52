namespace TemplateDesign.PropertyDefinition.Properties {
    /// <summary>
    ///   ローカライズされたリソースなどを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集してから、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TemplateDesign.PropertyDefinition.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべてのリソース参照に対して
        ///   オーバーライドします。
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
        ///   プロパティ定義作成・編集 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FRM_CREATE_PROPERTY_DEF {
            get {
                return ResourceManager.GetString("FRM_CREATE_PROPERTY_DEF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティ定義削除 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FRM_DELETE_PROPERTY_DEF {
            get {
                return ResourceManager.GetString("FRM_DELETE_PROPERTY_DEF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティ定義ファイルが見つかりません。 ... に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティ定義作成・編集から設定可能です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存せずに移行してもよろしいでしょうか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティ定義情報を保存しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティ定義情報の保存に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除対象がありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存せずに終了してよろしいでしょうか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   初期状態に戻してもよろしいでしょうか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除対象にチェックを付けてください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アクティブなドキュメントが見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ドキュメントプロパティ【PropertyDefModelId】を取得できません。 ... に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティ定義ファイルが見つかりません。 ... に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティ定義作成・編集から設定可能です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存せずに移行してもよろしいでしょうか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   初期状態に戻してもよろしいでしょうか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティ定義ファイルが存在しません。 ... に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_016 {
            get {
                return ResourceManager.GetString("MSG_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティ定義情報を保存しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_017 {
            get {
                return ResourceManager.GetString("MSG_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロパティ定義情報の保存に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_018 {
            get {
                return ResourceManager.GetString("MSG_018", resourceCulture);
            }
        }
    }
}
