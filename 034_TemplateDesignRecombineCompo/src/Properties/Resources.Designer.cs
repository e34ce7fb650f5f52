namespace TemplateDesign.RecombineCompo.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TemplateDesign.RecombineCompo.Properties.Resources", typeof(Resources).Assembly);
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
        ///   構成部品組み換え に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コンフィギュレーション名に「@」「/」は使用できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   追加した行のみ削除できます。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択した行を削除します。よろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ：参照切替後のコンフィギュレーションを選択してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ：参照切替後のコンフィギュレーションが現在のコンフィギュレーションと同じです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ：置換するファイルとコンフィギュレーションを選択してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   追加するファイルとコンフィギュレーションを選択してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   構成部品の組み換え情報を設定しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定が保存されていません。 ... に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
    }
}
