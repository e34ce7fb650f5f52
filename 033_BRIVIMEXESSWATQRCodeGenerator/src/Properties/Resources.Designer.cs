namespace BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties {
    /// <summary>
    ///   強型別資源類別，用於查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動利用 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具來產生。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建您的 VS 專案。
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
        ///   傳回這個類別使用的快取 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QRCodeGenerator.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對
        ///   所有資源查閱執行緒進行覆寫。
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
        ///   查詢類似 系統名稱 的當地語系化字串。
        /// </summary>
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 QRCG 的當地語系化字串。
        /// </summary>
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 開啟檔案發生錯誤。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 檔案開啟中。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 插入檢視圖失敗。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 鎖定檢視圖失敗。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 關閉檔案中。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 尚無關聯檢視圖。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 執行中。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 重建3D檔。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 重建2D檔。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 3D檔案不存在，請檢示此路徑。
        /// </summary>
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 2D檔案不存在，請檢示此路徑。
        /// </summary>
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 檢視圖名稱已重複。
        /// </summary>
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 執行完畢。
        /// </summary>
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 名稱產生類型。
        /// </summary>
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 所有格式檔案。
        /// </summary>
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未設定命名原則。
        /// </summary>
        internal static string MSG_016 {
            get {
                return ResourceManager.GetString("MSG_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 跳過未插入。
        /// </summary>
        internal static string MSG_017 {
            get {
                return ResourceManager.GetString("MSG_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請指定匯入來源圖檔目錄。
        /// </summary>
        internal static string MSG_018 {
            get {
                return ResourceManager.GetString("MSG_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未找到無法插入圖檔。
        /// </summary>
        internal static string MSG_019 {
            get {
                return ResourceManager.GetString("MSG_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 正在匯入 %current% 共 %total% 張圖片。.
        /// </summary>
        internal static string MSG_020 {
            get {
                return ResourceManager.GetString("MSG_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 匯入QR Code完成，共計： %total% 筆。.
        /// </summary>
        internal static string MSG_021 {
            get {
                return ResourceManager.GetString("MSG_021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Excel檔沒有選取&quot;H001&quot;表配置類型資料。
        /// </summary>
        internal static string MSG_022 {
            get {
                return ResourceManager.GetString("MSG_022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請指定要匯入Excel檔
        ///或目前並未開啟Excel檔。
        /// </summary>
        internal static string MSG_023 {
            get {
                return ResourceManager.GetString("MSG_023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 該Excel缺少&quot;H001&quot;表。
        /// </summary>
        internal static string MSG_024 {
            get {
                return ResourceManager.GetString("MSG_024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 讀取Excel檔完成。共計： %total% 筆，有效QR Code路徑：%validtotal% 筆。.
        /// </summary>
        internal static string MSG_025 {
            get {
                return ResourceManager.GetString("MSG_025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Excel檔沒有選取&quot;H002&quot;表配置類型資料。
        /// </summary>
        internal static string MSG_026 {
            get {
                return ResourceManager.GetString("MSG_026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 該Excel缺少&quot;H002&quot;表。
        /// </summary>
        internal static string MSG_027 {
            get {
                return ResourceManager.GetString("MSG_027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 該檔為2D檔或無需替換模型檔。
        /// </summary>
        internal static string MSG_028 {
            get {
                return ResourceManager.GetString("MSG_028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 資料不完整，未有完整內容可供產生 QR Code（至少需含料號及製造商代號）。
        /// </summary>
        internal static string MSG_029 {
            get {
                return ResourceManager.GetString("MSG_029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Resources\QR.jpg 的化字串。
        /// </summary>
        internal static string QR_PIC {
            get {
                return ResourceManager.GetString("QR_PIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Resources\QR_SamplePic.jpg 的化字串。
        /// </summary>
        internal static string QR_SAMPLEPIC {
            get {
                return ResourceManager.GetString("QR_SAMPLEPIC", resourceCulture);
            }
        }
    }
}
