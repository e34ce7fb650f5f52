using Microsoft.Win32;

namespace BRIVIMEX.ES.SWAT.License
{
    /// <summary>
    /// このマシンの ID(HKLM\SOFTWARE\Microsoft\Cryptography の MachineGuid。なければ空)
    /// </summary>
    public class MachineGuid
    {
        public static string Retrieve()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
            {
                return key == null ? "" : (string)key.GetValue("MachineGuid", "");
            }
        }
    }
}
