namespace BRIVIMEX.ES.SWAT.RenameFiles
{
    /// <summary>
    /// 仮想コンポーネントの名前("部品名^アセンブリ名.拡張子")の扱い
    /// </summary>
    public static class VirtualPath
    {
        /// <summary>
        /// 名前の末尾の "^アセンブリ名"(拡張子を除く)。仮想コンポーネントでなければ ""
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public static string GetEndAsmName(string fileName)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(fileName);
            int idx = name.IndexOf('^');
            return (idx < 0) ? "" : name.Substring(idx);
        }

        /// <summary>
        /// 拡張子と末尾の "^アセンブリ名" を除いた名前
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public static string GetFileNameWithoutEndAsmName(string fileName)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(fileName);
            return name.Substring(0, name.Length - GetEndAsmName(fileName).Length);
        }
    }
}
