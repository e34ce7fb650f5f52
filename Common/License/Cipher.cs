namespace BRIVIMEX.ES.SWAT.License
{
    /// <summary>
    /// ライセンスファイルの復号
    /// 復号の鍵と方式はこのソースにないため、何も復号しない(空文字列を返し、ライセンスは常に無効になる)
    /// </summary>
    public class Cipher
    {
        /// <summary>
        /// 暗号化されたライセンスを復号する(常に拒否: 空文字列)
        /// </summary>
        /// <param name="data">ファイルの内容</param>
        public string Decrypt(byte[] data)
        {
            return string.Empty;
        }
    }
}
