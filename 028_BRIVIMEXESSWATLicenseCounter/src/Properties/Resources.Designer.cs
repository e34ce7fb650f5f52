namespace BRIVIMEX.ES.SWAT.LicenseCounter.Properties
{
    /// <summary>
    /// ローカライズされた文字列を検索するための、厳密に型指定されたリソース クラス(Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.LicenseCounter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string APP_NAME { get { return ResourceManager.GetString("APP_NAME", resourceCulture); } }
        internal static string MACHINE_GUID_FILE_FILTER { get { return ResourceManager.GetString("MACHINE_GUID_FILE_FILTER", resourceCulture); } }
        internal static string MSG_005 { get { return ResourceManager.GetString("MSG_005", resourceCulture); } }
        internal static string MSG_006 { get { return ResourceManager.GetString("MSG_006", resourceCulture); } }
        internal static string MSG_007 { get { return ResourceManager.GetString("MSG_007", resourceCulture); } }
        internal static string MSG_008 { get { return ResourceManager.GetString("MSG_008", resourceCulture); } }
        internal static string MSG_009 { get { return ResourceManager.GetString("MSG_009", resourceCulture); } }
        internal static string MSG_010 { get { return ResourceManager.GetString("MSG_010", resourceCulture); } }
        internal static string MSG_011 { get { return ResourceManager.GetString("MSG_011", resourceCulture); } }
        internal static string MSG_012 { get { return ResourceManager.GetString("MSG_012", resourceCulture); } }
        internal static string MSG_013 { get { return ResourceManager.GetString("MSG_013", resourceCulture); } }
        internal static string MSG_014 { get { return ResourceManager.GetString("MSG_014", resourceCulture); } }
        internal static string MSG_015 { get { return ResourceManager.GetString("MSG_015", resourceCulture); } }
        internal static string MSG_016 { get { return ResourceManager.GetString("MSG_016", resourceCulture); } }
        internal static string MSG_018 { get { return ResourceManager.GetString("MSG_018", resourceCulture); } }
        internal static string MSG_019 { get { return ResourceManager.GetString("MSG_019", resourceCulture); } }
        internal static string MSG_020 { get { return ResourceManager.GetString("MSG_020", resourceCulture); } }
        internal static string MSG_021 { get { return ResourceManager.GetString("MSG_021", resourceCulture); } }
        internal static string MSG_022 { get { return ResourceManager.GetString("MSG_022", resourceCulture); } }
        internal static string MSG_023 { get { return ResourceManager.GetString("MSG_023", resourceCulture); } }
        internal static string MSG_024 { get { return ResourceManager.GetString("MSG_024", resourceCulture); } }
        internal static string MSG_025 { get { return ResourceManager.GetString("MSG_025", resourceCulture); } }
        internal static string MSG_026 { get { return ResourceManager.GetString("MSG_026", resourceCulture); } }
        internal static string MSG_027 { get { return ResourceManager.GetString("MSG_027", resourceCulture); } }
        internal static string MSG_028 { get { return ResourceManager.GetString("MSG_028", resourceCulture); } }
        internal static string MSG_029 { get { return ResourceManager.GetString("MSG_029", resourceCulture); } }
        internal static string MSG_030 { get { return ResourceManager.GetString("MSG_030", resourceCulture); } }
        internal static string MSG_031 { get { return ResourceManager.GetString("MSG_031", resourceCulture); } }
        internal static string MSG_032 { get { return ResourceManager.GetString("MSG_032", resourceCulture); } }
        internal static string MSG_033 { get { return ResourceManager.GetString("MSG_033", resourceCulture); } }
        internal static string MSG_034 { get { return ResourceManager.GetString("MSG_034", resourceCulture); } }
        internal static string MSG_035 { get { return ResourceManager.GetString("MSG_035", resourceCulture); } }
        internal static string MSG_036 { get { return ResourceManager.GetString("MSG_036", resourceCulture); } }
        internal static string MSG_037 { get { return ResourceManager.GetString("MSG_037", resourceCulture); } }
        internal static string MSG_038 { get { return ResourceManager.GetString("MSG_038", resourceCulture); } }
        internal static string MSG_039 { get { return ResourceManager.GetString("MSG_039", resourceCulture); } }
        internal static string MSG_040 { get { return ResourceManager.GetString("MSG_040", resourceCulture); } }
        internal static string MSG_041 { get { return ResourceManager.GetString("MSG_041", resourceCulture); } }
        internal static string MSG_042 { get { return ResourceManager.GetString("MSG_042", resourceCulture); } }
        internal static string MSG_043 { get { return ResourceManager.GetString("MSG_043", resourceCulture); } }
        internal static string MSG_044 { get { return ResourceManager.GetString("MSG_044", resourceCulture); } }
        internal static string MSG_NOT_LICENSED { get { return ResourceManager.GetString("MSG_NOT_LICENSED", resourceCulture); } }
        internal static string chart_Title1 { get { return ResourceManager.GetString("chart_Title1", resourceCulture); } }
        internal static string chart_Title2 { get { return ResourceManager.GetString("chart_Title2", resourceCulture); } }
        internal static string chart_Title3 { get { return ResourceManager.GetString("chart_Title3", resourceCulture); } }
        internal static string chart_categoryTitle1 { get { return ResourceManager.GetString("chart_categoryTitle1", resourceCulture); } }
        internal static string chart_categoryTitle2 { get { return ResourceManager.GetString("chart_categoryTitle2", resourceCulture); } }
        internal static string chart_categoryTitle3 { get { return ResourceManager.GetString("chart_categoryTitle3", resourceCulture); } }
        internal static string chart_valueTitle1 { get { return ResourceManager.GetString("chart_valueTitle1", resourceCulture); } }
        internal static string chart_valueTitle2 { get { return ResourceManager.GetString("chart_valueTitle2", resourceCulture); } }
        internal static string filter1 { get { return ResourceManager.GetString("filter1", resourceCulture); } }
        internal static string filter2 { get { return ResourceManager.GetString("filter2", resourceCulture); } }
        internal static string other_group { get { return ResourceManager.GetString("other_group", resourceCulture); } }
        internal static string outPath1 { get { return ResourceManager.GetString("outPath1", resourceCulture); } }
        internal static string outPath2 { get { return ResourceManager.GetString("outPath2", resourceCulture); } }
        internal static string sheet1_Cell1 { get { return ResourceManager.GetString("sheet1_Cell1", resourceCulture); } }
        internal static string sheet1_Cell2 { get { return ResourceManager.GetString("sheet1_Cell2", resourceCulture); } }
        internal static string sheet1_Cell3 { get { return ResourceManager.GetString("sheet1_Cell3", resourceCulture); } }
        internal static string sheet1_Cell4 { get { return ResourceManager.GetString("sheet1_Cell4", resourceCulture); } }
        internal static string sheet1_Cell5 { get { return ResourceManager.GetString("sheet1_Cell5", resourceCulture); } }
        internal static string sheet1_Cell6 { get { return ResourceManager.GetString("sheet1_Cell6", resourceCulture); } }
        internal static string sheet1_Cell7 { get { return ResourceManager.GetString("sheet1_Cell7", resourceCulture); } }
        internal static string sheet1_Cell8 { get { return ResourceManager.GetString("sheet1_Cell8", resourceCulture); } }
        internal static string sheet2_Cell1 { get { return ResourceManager.GetString("sheet2_Cell1", resourceCulture); } }
        internal static string sheet3_Cell1 { get { return ResourceManager.GetString("sheet3_Cell1", resourceCulture); } }
        internal static string sheet3_Cell2 { get { return ResourceManager.GetString("sheet3_Cell2", resourceCulture); } }
        internal static string sheet3_Cell3 { get { return ResourceManager.GetString("sheet3_Cell3", resourceCulture); } }
        internal static string sheet3_Cell4 { get { return ResourceManager.GetString("sheet3_Cell4", resourceCulture); } }
        internal static string sheet3_Cell5 { get { return ResourceManager.GetString("sheet3_Cell5", resourceCulture); } }
        internal static string sheet4_Cell1 { get { return ResourceManager.GetString("sheet4_Cell1", resourceCulture); } }
        internal static string sheet5_Cell1 { get { return ResourceManager.GetString("sheet5_Cell1", resourceCulture); } }
        internal static string sheet5_Cell2 { get { return ResourceManager.GetString("sheet5_Cell2", resourceCulture); } }
        internal static string sheet5_Cell3 { get { return ResourceManager.GetString("sheet5_Cell3", resourceCulture); } }
        internal static string sheet5_Cell4 { get { return ResourceManager.GetString("sheet5_Cell4", resourceCulture); } }
        internal static string sheet5_Cell5 { get { return ResourceManager.GetString("sheet5_Cell5", resourceCulture); } }
        internal static string sheet5_Cell6 { get { return ResourceManager.GetString("sheet5_Cell6", resourceCulture); } }
        internal static string sheet6_Cell1 { get { return ResourceManager.GetString("sheet6_Cell1", resourceCulture); } }
        internal static string sheet6_Cell2 { get { return ResourceManager.GetString("sheet6_Cell2", resourceCulture); } }
        internal static string sheet6_Cell3 { get { return ResourceManager.GetString("sheet6_Cell3", resourceCulture); } }
        internal static string sheet6_Cell4 { get { return ResourceManager.GetString("sheet6_Cell4", resourceCulture); } }
        internal static string sheet6_Cell5 { get { return ResourceManager.GetString("sheet6_Cell5", resourceCulture); } }
        internal static string sheet6_Cell6 { get { return ResourceManager.GetString("sheet6_Cell6", resourceCulture); } }
        internal static string sheet7_Cell1 { get { return ResourceManager.GetString("sheet7_Cell1", resourceCulture); } }
        internal static string sheetName1 { get { return ResourceManager.GetString("sheetName1", resourceCulture); } }
        internal static string sheetName2 { get { return ResourceManager.GetString("sheetName2", resourceCulture); } }
        internal static string sheetName3 { get { return ResourceManager.GetString("sheetName3", resourceCulture); } }
        internal static string sheetName4 { get { return ResourceManager.GetString("sheetName4", resourceCulture); } }
        internal static string sheetName5 { get { return ResourceManager.GetString("sheetName5", resourceCulture); } }
        internal static string sheetName6 { get { return ResourceManager.GetString("sheetName6", resourceCulture); } }
        internal static string sheetName7 { get { return ResourceManager.GetString("sheetName7", resourceCulture); } }
    }
}
