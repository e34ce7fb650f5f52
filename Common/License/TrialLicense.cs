namespace BRIVIMEX.ES.SWAT.License
{
    /// <summary>
    /// トライアルライセンスの検証
    /// 検証の方式はこのソースにないため、どの行も受け付けない
    /// </summary>
    public class TrialLicense
    {
        /// <summary>開始年月の行の検証(常に不可)</summary>
        public bool IsFrmLicensed(string line)
        {
            return false;
        }

        /// <summary>終了年月の行の検証(常に不可)</summary>
        public bool IsToLicensed(string line)
        {
            return false;
        }
    }
}
