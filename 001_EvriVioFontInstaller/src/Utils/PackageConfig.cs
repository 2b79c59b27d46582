using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace EvriVio.FontInstaller.Utils
{
    /// <summary>
    /// The package's settings: EvriVio.settings.json in the assembly's folder, one string value a
    /// key.
    /// </summary>
    public class PackageConfig
    {
        /// <summary>
        /// The value of key, or an empty string when the key or the file is missing.
        /// </summary>
        public static string GetValue(string key)
        {
            try
            {
                string path = Path.Combine(Path.GetDirectoryName(typeof(PackageConfig).Assembly.Location), "EvriVio.settings.json");
                JToken value = JObject.Parse(File.ReadAllText(path))[key];
                return value == null ? "" : value.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
