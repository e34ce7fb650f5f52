namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// プロパティページに載せるフォームのID
    /// </summary>
    public enum GIF
    {
        SuitableDxf,
    }
}
