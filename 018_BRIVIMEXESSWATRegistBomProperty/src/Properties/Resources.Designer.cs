namespace BRIVIMEX.ES.SWAT.RegistBomProperty.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.RegistBomProperty.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   Elementに指定されている文字列を取得します。
        /// </summary>
        internal static string CSTR_COLUMN_ELEMENT {
            get {
                return ResourceManager.GetString("CSTR_COLUMN_ELEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コード項目に指定されている文字列を取得します。
        /// </summary>
        internal static string dgvMain_col1 {
            get {
                return ResourceManager.GetString("dgvMain_col1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ref. Partsに指定されている文字列を取得します。
        /// </summary>
        internal static string dgvMain_col2 {
            get {
                return ResourceManager.GetString("dgvMain_col2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   壊れていないに指定されている文字列を取得します。
        /// </summary>
        internal static string dgvMain_col3 {
            get {
                return ResourceManager.GetString("dgvMain_col3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Itemに指定されている文字列を取得します。
        /// </summary>
        internal static string dgvMain_col4 {
            get {
                return ResourceManager.GetString("dgvMain_col4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BOM部品 属性登録に指定されている文字列を取得します。
        /// </summary>
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ドキュメントを保存してから実行して下さい。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   このドキュメントには、BOM表が存在しません。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BOM表が選択されていません。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ProjectIDとドキュメント名の2桁目、通番下3桁を取得して下さい。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コード項目に値が設定されていない行が存在します。{0}行目に入力して下さい。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BOM表アイテム番号と部品表の行の集計に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Project ID・ドキュメント名と部品表登録済データの比較に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ドキュメント名と部品表登録済データの比較に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}行目の用目－壊れいない に問題がある為、登録ができません。
        /// 
        /// {1}行目を確認して下さい。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}行目のAMHSで使用する部品の用目を確認して下さい。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アイテム番号{0}でReFに数量に補正値を持つ行が重複しています。行を確認してください。
        /// 
        /// {1}に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   以下の項目にセットする文字列は禁止文字です。
        /// 
        ///{0}
        ///
        /// {1}に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}行目の用目－Vendorにセットする文字列が 規定数（4Chars.）を超えていればなりません。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ref. Partsに記載されているドキュメント名または管理システムにドキュメントが登録されていません。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オプションをチェックをオンにして下さい。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム上にドキュメントが登録されていません。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_016 {
            get {
                return ResourceManager.GetString("MSG_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アイテム番号{0}行にドキュメントが複数登録されているか不明なドキュメントが記載されています。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_017 {
            get {
                return ResourceManager.GetString("MSG_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}行目の用目－Re/Fにセットする文字列が 規定数（4Chars.）を超えていません。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_018 {
            get {
                return ResourceManager.GetString("MSG_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ref. Partsに記載されている管理システムにドキュメントが登録されていません。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_019 {
            get {
                return ResourceManager.GetString("MSG_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アイテム番号{0}行にドキュメントが登録されているか不明なドキュメントが記載されています。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_020 {
            get {
                return ResourceManager.GetString("MSG_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ドキュメント名に{0}行にLink情報が登録されています。
        /// 存在しない可能性がある為、登録ができません。
        /// 
        /// {1}に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_021 {
            get {
                return ResourceManager.GetString("MSG_021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用目－壊れていないは 空欄のままにしてください。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_022 {
            get {
                return ResourceManager.GetString("MSG_022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   他のBOM表の可能性がある行数量に補正－が 可能人－1:800を超えていればなりません。行を確認してください。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_023 {
            get {
                return ResourceManager.GetString("MSG_023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ・おまとめ登録対象の委託図面に、Libraryが用意されている部品リンクがあります。
        /// Project単独の図面に対して操作をして下さい。に指定されている文字列を取得します。
        /// </summary>
        internal static string MSG_024 {
            get {
                return ResourceManager.GetString("MSG_024", resourceCulture);
            }
        }
    }
}
