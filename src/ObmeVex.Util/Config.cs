/*
 * Reads configuration by key. A non-empty environment variable wins; otherwise the value comes
 * from appsettings.json in the application directory, which is parsed once on first use.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace ObmeVex.Util
{
    /// <summary>
    /// 配置：读 appsettings.json，同名环境变量优先
    /// </summary>
    public static class Config
    {
        private static readonly Lazy<JObject> settings = new Lazy<JObject>(() =>
        {
            string path = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
            // If the file is missing, the result is an empty object, so a lookup returns null
            // unless an environment variable supplies the value.
            return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
        });
        /// <summary>
        /// 根据 Key 取配置值
        /// </summary>
        public static string GetValue(string key)
        {
            string value = Environment.GetEnvironmentVariable(key);
            // An empty environment variable counts as unset and falls through to the file.
            return !string.IsNullOrEmpty(value) ? value : (string)settings.Value[key];
        }
    }
}
