namespace BRIVIMEX.ES.SWAT.ConditionalSuppress.Properties {
    using System;
    
    
    /// <summary>
    ///   一個強類型的資源類別，用於查詢當地語系化字串等等。
    /// </summary>
    // 這個類別是自動利用 StronglyTypedResourceBuilder
    // 類別透過 ResGen 或 Visual Studio 這類工具自動產生。
    // 若要加入或移除member，請編輯您的 .ResX 档，然後重新執行 ResGen
    // (利用 /str 選項) ，或重建 VS 專案。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.ConditionalSuppress.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是
        ///   使用這個強類型資源類別的所有資源查詢。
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
        ///   查詢類似 Undo Insert Dimension 的當地語系化字串。
        /// </summary>
        internal static string API_UNDO {
            get {
                return ResourceManager.GetString("API_UNDO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Conditional Suppress 的當地語系化字串。
        /// </summary>
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ConditionalSuppress 的當地語系化字串。
        /// </summary>
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請輸入Dimension的規則如下 (Enter the rules for Dimension) 的當地語系化字串。
        /// </summary>
        internal static string lblSizeInfo_1 {
            get {
                return ResourceManager.GetString("lblSizeInfo_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 填完外徑條件時，浴室厚度改為(When you fill the outer diameter conditions ，change the Thickness of enameled to): 的當地語系化字串。
        /// </summary>
        internal static string lblSizeInfo_2 {
            get {
                return ResourceManager.GetString("lblSizeInfo_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 讀取規則設定檔失敗 (Failed to read the file of rule) 的當地語系化字串。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 儲存規則設定檔失敗 (Failed to save the file of rule)： 的當地語系化字串。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 存檔路徑有誤! (The path is incorrect!) 的當地語系化字串。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請輸入存檔名稱。 (Please enter the file name.) 的當地語系化字串。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請輸入完整數值或注意輸入格式是否正確！ (Please enter the complete number or see if the input format is correct!) 的當地語系化字串。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 影響的Dimension不能與自身的Dimension相同！ (The effect of Dimension can not be the same as their own Dimension!) 的當地語系化字串。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 大於(Greater than) 與 大於等於(Greater than or equal to) 無法同時選擇！ (Greater than) and (greater than or equal to) can&apos;t be chosen！) 的當地語系化字串。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 小於(Less than) 與 小於等於(Less than or equal to) 無法同時選擇！ (Less than) and (less than or equal to) can&apos;t be chosen！) 的當地語系化字串。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請輸入Feature Name。 (Please enter the Feature Name.) 的當地語系化字串。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請輸入Rule Name。 (Please enter the Rule Name.) 的當地語系化字串。
        /// </summary>
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請輸入Dimension Name。 (Please enter the Dimension Name.) 的當地語系化字串。
        /// </summary>
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請選擇Condition。 (Please select the Condition.) 的當地語系化字串。
        /// </summary>
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 比較值(左區塊)輸入有問題，請確認！ (Has problem with the comparison value (Left block enter)，Please confirm!) 的當地語系化字串。
        /// </summary>
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 比較值(右區塊)輸入有問題，請確認！ (Has problem with the comparison value (Left block enter)，Please confirm!) 的當地語系化字串。
        /// </summary>
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請輸入可更改的Dimension！ (Please enter an Dimension can be changed.) 的當地語系化字串。
        /// </summary>
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請輸入欲更改的數值！ (Please enter a value want to change.) 的當地語系化字串。
        /// </summary>
        internal static string MSG_016 {
            get {
                return ResourceManager.GetString("MSG_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Dimension名稱重複！ (Dimension name is repeated.) 的當地語系化字串。
        /// </summary>
        internal static string MSG_017 {
            get {
                return ResourceManager.GetString("MSG_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 這個Document已存在文件。
        /// 是否覆蓋現有檔案？ (This document already exists. Whether the overwrite the existing file？) 的當地語系化字串。
        /// </summary>
        internal static string MSG_018 {
            get {
                return ResourceManager.GetString("MSG_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 設定檔開啟中，請先把Dimension Name的太阿畫面做關閉，再進行Delete… (The configuration file was opened, please shut down the Dimension Name&apos;s Window first, then proceed Delete…) 的當地語系化字串。
        /// </summary>
        internal static string MSG_019 {
            get {
                return ResourceManager.GetString("MSG_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 請先將規則設定好並儲存。 (Please configure the rule set and saved first.) 的當地語系化字串。
        /// </summary>
        internal static string MSG_020 {
            get {
                return ResourceManager.GetString("MSG_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 選取該筆資料會遭致刪除，是否刪除規則設定檔？ (This data will be deleted. Whether to remove the rules configuration file？) 的當地語系化字串。
        /// </summary>
        internal static string MSG_021 {
            get {
                return ResourceManager.GetString("MSG_021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「儲存」功能已執行完畕。 (The &quot;Saved&quot; features has been carried. )
        ///「修改」 加入此規則配置最新異動的狀態！ (The &quot;Modify&quot; into this rule configuration latest changes in the status !) 的當地語系化字串。
        /// </summary>
        internal static string MSG_022 {
            get {
                return ResourceManager.GetString("MSG_022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 等於 (=)) 的當地語系化字串。
        /// </summary>
        internal static string OPERATOR_E {
            get {
                return ResourceManager.GetString("OPERATOR_E", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 大於 (&gt;) 的當地語系化字串。
        /// </summary>
        internal static string OPERATOR_G {
            get {
                return ResourceManager.GetString("OPERATOR_G", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 大於等於 (&gt;=) 的當地語系化字串。
        /// </summary>
        internal static string OPERATOR_GE {
            get {
                return ResourceManager.GetString("OPERATOR_GE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 小於 (&lt;) 的當地語系化字串。
        /// </summary>
        internal static string OPERATOR_L {
            get {
                return ResourceManager.GetString("OPERATOR_L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 小於等於 (&lt;=) 的當地語系化字串。
        /// </summary>
        internal static string OPERATOR_LE {
            get {
                return ResourceManager.GetString("OPERATOR_LE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 不等於 (≠)) 的當地語系化字串。
        /// </summary>
        internal static string OPERATOR_NE {
            get {
                return ResourceManager.GetString("OPERATOR_NE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似  Comparison Value () 的當地語系化字串。
        /// </summary>
        internal static string XML_COMPARE_ENT {
            get {
                return ResourceManager.GetString("XML_COMPARE_ENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Condition 的當地語系化字串。
        /// </summary>
        internal static string XML_CONDITION_ENT {
            get {
                return ResourceManager.GetString("XML_CONDITION_ENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Dimension Name 的當地語系化字串。
        /// </summary>
        internal static string XML_DIMNAME_ENT {
            get {
                return ResourceManager.GetString("XML_DIMNAME_ENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Feature Name 的當地語系化字串。
        /// </summary>
        internal static string XML_FEATURE_ENT {
            get {
                return ResourceManager.GetString("XML_FEATURE_ENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Get Rules 的當地語系化字串。
        /// </summary>
        internal static string XML_GET_ENT {
            get {
                return ResourceManager.GetString("XML_GET_ENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Set Rules 的當地語系化字串。
        /// </summary>
        internal static string XML_RULE_ENT {
            get {
                return ResourceManager.GetString("XML_RULE_ENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Rule Name 的當地語系化字串。
        /// </summary>
        internal static string XML_RULENAME_ENT {
            get {
                return ResourceManager.GetString("XML_RULENAME_ENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Way 的當地語系化字串。
        /// </summary>
        internal static string XML_WAY_ENT {
            get {
                return ResourceManager.GetString("XML_WAY_ENT", resourceCulture);
            }
        }
    }
}
