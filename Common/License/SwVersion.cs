using System.Collections.Generic;
using Microsoft.Win32;

namespace BRIVIMEX.ES.SWAT.License
{
    /// <summary>
    /// インストールされている CAD のリビジョン番号(HKLM\SOFTWARE\SolidWorks の各サブキーの "Revision Number")
    /// </summary>
    public class SwVersion
    {
        public static string[] Retrieve()
        {
            List<string> versions = new List<string>();
            using (RegistryKey root = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SolidWorks"))
            {
                if (root != null)
                {
                    foreach (string name in root.GetSubKeyNames())
                    {
                        using (RegistryKey key = root.OpenSubKey(name))
                        {
                            string revision = key.GetValue("Revision Number") as string;
                            if (!string.IsNullOrEmpty(revision))
                            {
                                versions.Add(revision);
                            }
                        }
                    }
                }
            }
            return versions.ToArray();
        }
    }
}
