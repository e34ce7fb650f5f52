namespace BRIVIMEX.ES.SWAT.CreateHeightMap.Properties {
    using System;


    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.CreateHeightMap.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   ハイトマップ作成 に類似している文字列を検索します。
        /// </summary>
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   ハイトマップを作成しました。 に類似している文字列を検索します。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }

        /// <summary>
        ///   色を付ける面がありませんでした。 に類似している文字列を検索します。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }

        /// <summary>
        ///   部品のビューの頂点を選択してください。 に類似している文字列を検索します。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }

        /// <summary>
        ///   基準点と同じ部品のビューを選択してください。 に類似している文字列を検索します。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }

        /// <summary>
        ///   高さには数値を入力してください。 に類似している文字列を検索します。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }

        /// <summary>
        ///   基準点を選択してください。 に類似している文字列を検索します。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }

        /// <summary>
        ///   ビューを選択してください。 に類似している文字列を検索します。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }

        /// <summary>
        ///   面またはフィーチャーを選択してください。 に類似している文字列を検索します。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }

        /// <summary>
        ///   ハイトマップ作成 に類似している文字列を検索します。
        /// </summary>
        internal static string UndoObject {
            get {
                return ResourceManager.GetString("UndoObject", resourceCulture);
            }
        }

        /// <summary>
        ///   図面が閉じられました。 に類似している文字列を検索します。
        /// </summary>
        internal static string lblInfo1 {
            get {
                return ResourceManager.GetString("lblInfo1", resourceCulture);
            }
        }
    }
}
