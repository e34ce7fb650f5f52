namespace BRIVIMEX.ES.SWAT.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        internal static string SubTitle {
            get {
                return ResourceManager.GetString("SubTitle", resourceCulture);
            }
        }
        internal static string ProgName01 {
            get {
                return ResourceManager.GetString("ProgName01", resourceCulture);
            }
        }
        internal static string ProgName02 {
            get {
                return ResourceManager.GetString("ProgName02", resourceCulture);
            }
        }
        internal static string ProgName03 {
            get {
                return ResourceManager.GetString("ProgName03", resourceCulture);
            }
        }
        internal static string ProgName04 {
            get {
                return ResourceManager.GetString("ProgName04", resourceCulture);
            }
        }
        internal static string ProgName05 {
            get {
                return ResourceManager.GetString("ProgName05", resourceCulture);
            }
        }
        internal static string ProgName06 {
            get {
                return ResourceManager.GetString("ProgName06", resourceCulture);
            }
        }
        internal static string ProgName07 {
            get {
                return ResourceManager.GetString("ProgName07", resourceCulture);
            }
        }
        internal static string ProgName08 {
            get {
                return ResourceManager.GetString("ProgName08", resourceCulture);
            }
        }
        internal static string ProgName09 {
            get {
                return ResourceManager.GetString("ProgName09", resourceCulture);
            }
        }
        internal static string ProgName10 {
            get {
                return ResourceManager.GetString("ProgName10", resourceCulture);
            }
        }
        internal static string ProgName11 {
            get {
                return ResourceManager.GetString("ProgName11", resourceCulture);
            }
        }
        internal static string ProgName12 {
            get {
                return ResourceManager.GetString("ProgName12", resourceCulture);
            }
        }
        internal static string ProgName13 {
            get {
                return ResourceManager.GetString("ProgName13", resourceCulture);
            }
        }
        internal static string ProgName14 {
            get {
                return ResourceManager.GetString("ProgName14", resourceCulture);
            }
        }
        internal static string ProgName15 {
            get {
                return ResourceManager.GetString("ProgName15", resourceCulture);
            }
        }
        internal static string ProgName16 {
            get {
                return ResourceManager.GetString("ProgName16", resourceCulture);
            }
        }
        internal static string ProgName17 {
            get {
                return ResourceManager.GetString("ProgName17", resourceCulture);
            }
        }
        internal static string ProgName18 {
            get {
                return ResourceManager.GetString("ProgName18", resourceCulture);
            }
        }
        internal static string ProgName19 {
            get {
                return ResourceManager.GetString("ProgName19", resourceCulture);
            }
        }
        internal static string ProgName20 {
            get {
                return ResourceManager.GetString("ProgName20", resourceCulture);
            }
        }
        internal static string ProgName21 {
            get {
                return ResourceManager.GetString("ProgName21", resourceCulture);
            }
        }
        internal static string ProgName22 {
            get {
                return ResourceManager.GetString("ProgName22", resourceCulture);
            }
        }
        internal static string ProgName23 {
            get {
                return ResourceManager.GetString("ProgName23", resourceCulture);
            }
        }
        internal static string ProgName24 {
            get {
                return ResourceManager.GetString("ProgName24", resourceCulture);
            }
        }
        internal static string ProgName25 {
            get {
                return ResourceManager.GetString("ProgName25", resourceCulture);
            }
        }
        internal static string ProgName26 {
            get {
                return ResourceManager.GetString("ProgName26", resourceCulture);
            }
        }
        internal static string ProgName27 {
            get {
                return ResourceManager.GetString("ProgName27", resourceCulture);
            }
        }
        internal static string ProgName28 {
            get {
                return ResourceManager.GetString("ProgName28", resourceCulture);
            }
        }
        internal static string ProgName29 {
            get {
                return ResourceManager.GetString("ProgName29", resourceCulture);
            }
        }
        internal static string ProgName30 {
            get {
                return ResourceManager.GetString("ProgName30", resourceCulture);
            }
        }
        internal static string ProgName31 {
            get {
                return ResourceManager.GetString("ProgName31", resourceCulture);
            }
        }
        internal static string ProgName32 {
            get {
                return ResourceManager.GetString("ProgName32", resourceCulture);
            }
        }
        internal static string ProgName33 {
            get {
                return ResourceManager.GetString("ProgName33", resourceCulture);
            }
        }
        internal static string ProgName34 {
            get {
                return ResourceManager.GetString("ProgName34", resourceCulture);
            }
        }
        internal static string ProgName35 {
            get {
                return ResourceManager.GetString("ProgName35", resourceCulture);
            }
        }
        internal static string ProgName36 {
            get {
                return ResourceManager.GetString("ProgName36", resourceCulture);
            }
        }
        internal static string ProgName37 {
            get {
                return ResourceManager.GetString("ProgName37", resourceCulture);
            }
        }
        internal static string ProgName38 {
            get {
                return ResourceManager.GetString("ProgName38", resourceCulture);
            }
        }
        internal static string ProgName39 {
            get {
                return ResourceManager.GetString("ProgName39", resourceCulture);
            }
        }
        internal static string ProgName40 {
            get {
                return ResourceManager.GetString("ProgName40", resourceCulture);
            }
        }
        internal static string ProgName41 {
            get {
                return ResourceManager.GetString("ProgName41", resourceCulture);
            }
        }
        internal static string ProgName42 {
            get {
                return ResourceManager.GetString("ProgName42", resourceCulture);
            }
        }
        internal static string ProgName43 {
            get {
                return ResourceManager.GetString("ProgName43", resourceCulture);
            }
        }
        internal static string ProgName44 {
            get {
                return ResourceManager.GetString("ProgName44", resourceCulture);
            }
        }
        internal static string ProgName45 {
            get {
                return ResourceManager.GetString("ProgName45", resourceCulture);
            }
        }
        internal static string ProgName46 {
            get {
                return ResourceManager.GetString("ProgName46", resourceCulture);
            }
        }
        internal static string ProgName47 {
            get {
                return ResourceManager.GetString("ProgName47", resourceCulture);
            }
        }
        internal static string ProgName48 {
            get {
                return ResourceManager.GetString("ProgName48", resourceCulture);
            }
        }
        internal static string ProgName49 {
            get {
                return ResourceManager.GetString("ProgName49", resourceCulture);
            }
        }
        internal static string ProgName50 {
            get {
                return ResourceManager.GetString("ProgName50", resourceCulture);
            }
        }
        internal static string ProgName51 {
            get {
                return ResourceManager.GetString("ProgName51", resourceCulture);
            }
        }
        internal static string ProgName52 {
            get {
                return ResourceManager.GetString("ProgName52", resourceCulture);
            }
        }
        internal static string ProgName53 {
            get {
                return ResourceManager.GetString("ProgName53", resourceCulture);
            }
        }
        internal static string ProgName54 {
            get {
                return ResourceManager.GetString("ProgName54", resourceCulture);
            }
        }
        internal static string ProgName55 {
            get {
                return ResourceManager.GetString("ProgName55", resourceCulture);
            }
        }
        internal static string ProgName56 {
            get {
                return ResourceManager.GetString("ProgName56", resourceCulture);
            }
        }
        internal static string ProgName98 {
            get {
                return ResourceManager.GetString("ProgName98", resourceCulture);
            }
        }
        internal static string ProgName99 {
            get {
                return ResourceManager.GetString("ProgName99", resourceCulture);
            }
        }
        internal static string FuncName10 {
            get {
                return ResourceManager.GetString("FuncName10", resourceCulture);
            }
        }
        internal static string FuncName17 {
            get {
                return ResourceManager.GetString("FuncName17", resourceCulture);
            }
        }
        internal static string FuncName26 {
            get {
                return ResourceManager.GetString("FuncName26", resourceCulture);
            }
        }
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        internal static string MSG_017 {
            get {
                return ResourceManager.GetString("MSG_017", resourceCulture);
            }
        }
    }
}
