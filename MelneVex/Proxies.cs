using Microsoft.Win32;

namespace MelneVex
{
    /// <summary>
    /// The system proxy, kept where Windows keeps it: ProxyEnable and ProxyServer under the
    /// current user's Internet Settings key.
    /// </summary>
    public class Proxies
    {
        private const string keyPath = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";

        /// <summary>
        /// 1 while a proxy is set, 0 when none is.
        /// </summary>
        public static int GetProxyStatus()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                object enabled = key.GetValue("ProxyEnable", 0);
                return enabled.ToString() == "1" ? 1 : 0;
            }
        }

        public static string GetProxyName()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                return (key.GetValue("ProxyServer", "") ?? "").ToString();
            }
        }

        public static void SetProxy(string address)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                key.SetValue("ProxyServer", address);
                key.SetValue("ProxyEnable", 1, RegistryValueKind.DWord);
            }
        }

        public static void UnsetProxy()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                key.SetValue("ProxyEnable", 0, RegistryValueKind.DWord);
            }
        }
    }
}
