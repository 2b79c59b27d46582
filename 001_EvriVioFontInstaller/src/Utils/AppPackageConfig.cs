namespace EvriVio.FontInstaller.Utils
{
    /// <summary>
    /// The app's own settings, kept in the package's settings file.
    /// </summary>
    public class AppPackageConfig
    {
        /// <summary>
        /// Four parts, e.g. 1.1.0.0.
        /// </summary>
        public static string GetAppVersion()
        {
            return PackageConfig.GetValue("appVersion");
        }

        /// <summary>
        /// The interface server's base URL, without a trailing slash.
        /// </summary>
        public static string GetAppInterfaceUrl()
        {
            return PackageConfig.GetValue("interfaceUrl");
        }
    }
}
