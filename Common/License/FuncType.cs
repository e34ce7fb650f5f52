namespace BRIVIMEX.ES.SWAT.License
{
    /// <summary>
    /// ライセンスの機能制限の種類(ライセンスの item 要素の Type 属性)
    /// </summary>
    public enum FuncType
    {
        /// <summary>ライセンスカウンター</summary>
        LicenseCounter
    }
}
