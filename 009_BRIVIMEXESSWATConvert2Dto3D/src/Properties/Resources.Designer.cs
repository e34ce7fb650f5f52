namespace BRIVIMEX.ES.SWAT.Convert2Dto3D.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.Convert2Dto3D.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string ConvertMenu_tslMessage_1 {
            get {
                return ResourceManager.GetString("ConvertMenu_tslMessage_1", resourceCulture);
            }
        }
        
        internal static string ConvertMenu_tslMessage_2 {
            get {
                return ResourceManager.GetString("ConvertMenu_tslMessage_2", resourceCulture);
            }
        }
        
        internal static string ConvertMenu_tslMessage_3 {
            get {
                return ResourceManager.GetString("ConvertMenu_tslMessage_3", resourceCulture);
            }
        }
        
        internal static string ConvertMenu_tslMessage_4 {
            get {
                return ResourceManager.GetString("ConvertMenu_tslMessage_4", resourceCulture);
            }
        }
        
        internal static string ConvertMenu_tslMessage_5 {
            get {
                return ResourceManager.GetString("ConvertMenu_tslMessage_5", resourceCulture);
            }
        }
        
        internal static string FOLDER_NAME {
            get {
                return ResourceManager.GetString("FOLDER_NAME", resourceCulture);
            }
        }
        
        internal static string InputPlane_tslMessage_1 {
            get {
                return ResourceManager.GetString("InputPlane_tslMessage_1", resourceCulture);
            }
        }
        
        internal static string InputPlane_tslMessage_2 {
            get {
                return ResourceManager.GetString("InputPlane_tslMessage_2", resourceCulture);
            }
        }
        
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
        
        internal static string MSG_016 {
            get {
                return ResourceManager.GetString("MSG_016", resourceCulture);
            }
        }
        
        internal static string MSG_017 {
            get {
                return ResourceManager.GetString("MSG_017", resourceCulture);
            }
        }
        
        internal static string MSG_018 {
            get {
                return ResourceManager.GetString("MSG_018", resourceCulture);
            }
        }
        
        internal static string MSG_019 {
            get {
                return ResourceManager.GetString("MSG_019", resourceCulture);
            }
        }
        
        internal static string MSG_020 {
            get {
                return ResourceManager.GetString("MSG_020", resourceCulture);
            }
        }
        
        internal static string MSG_021 {
            get {
                return ResourceManager.GetString("MSG_021", resourceCulture);
            }
        }
        
        internal static string MSG_022 {
            get {
                return ResourceManager.GetString("MSG_022", resourceCulture);
            }
        }
        
        internal static string MSG_023 {
            get {
                return ResourceManager.GetString("MSG_023", resourceCulture);
            }
        }
        
        internal static string MSG_024 {
            get {
                return ResourceManager.GetString("MSG_024", resourceCulture);
            }
        }
        
        internal static string MSG_025 {
            get {
                return ResourceManager.GetString("MSG_025", resourceCulture);
            }
        }
        
        internal static string chkSketching_1 {
            get {
                return ResourceManager.GetString("chkSketching_1", resourceCulture);
            }
        }
        
        internal static string chkSketching_2 {
            get {
                return ResourceManager.GetString("chkSketching_2", resourceCulture);
            }
        }
        
        internal static string target_1 {
            get {
                return ResourceManager.GetString("target_1", resourceCulture);
            }
        }
        
        internal static string target_2 {
            get {
                return ResourceManager.GetString("target_2", resourceCulture);
            }
        }
        
        internal static string txtAxis_1 {
            get {
                return ResourceManager.GetString("txtAxis_1", resourceCulture);
            }
        }
        
        internal static string txtAxis_2 {
            get {
                return ResourceManager.GetString("txtAxis_2", resourceCulture);
            }
        }
        
        internal static string txtAxis_3 {
            get {
                return ResourceManager.GetString("txtAxis_3", resourceCulture);
            }
        }
        
        internal static string txtPlane_1 {
            get {
                return ResourceManager.GetString("txtPlane_1", resourceCulture);
            }
        }
        
        internal static string txtPlane_2 {
            get {
                return ResourceManager.GetString("txtPlane_2", resourceCulture);
            }
        }
    }
}
