using System.Runtime.InteropServices;
using System.Text;

namespace TemplateDesign.Common
{
    /// <summary>
    /// iniファイル情報(定義ファイルの保存先フォルダ)
    /// </summary>
    public class Cls_IniInfo
    {
        /// <summary>
        /// 寸法定義ファイル(SizeDefinitionFile.xml)のフォルダ
        /// </summary>
        public string _SizeDefFilePath;
        /// <summary>
        /// プロパティ定義ファイル(PropertyDefinitionFile.xml)のフォルダ
        /// </summary>
        public string _PropertyDefFilePath;

        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        /// <summary>
        /// iniファイル [PATH] セクションから読み込む
        /// </summary>
        /// <param name="iniFilePath">iniファイルパス</param>
        public Cls_IniInfo(string iniFilePath)
        {
            _SizeDefFilePath = Read("SizeDefFilePath", iniFilePath);
            _PropertyDefFilePath = Read("PropertyDefFilePath", iniFilePath);
        }

        private static string Read(string key, string iniFilePath)
        {
            StringBuilder str = new StringBuilder(1024);
            GetPrivateProfileString("PATH", key, "", str, (uint)str.Capacity, iniFilePath);
            return str.ToString();
        }
    }
}
