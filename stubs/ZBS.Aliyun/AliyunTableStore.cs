// 替代品（stand-in）：阿里云表格存储 Table Store 是外部服务，此处无法使用。
// 这里把每一行存为目录中的一个 Json 文件（文件名为主键），目录由设置 AliyunTableStorePath 指定
// （同名环境变量优先，其次 appsettings.json，缺省为程序目录下的 TableStore）。只实现被调用的 GetRow。
using System;
using System.IO;
using System.Text.Json;

namespace ZBS.Aliyun.Aliyun
{
    /// <summary>
    /// 表格存储（本机 Json 文件替代）
    /// </summary>
    public static class AliyunTableStore
    {
        /// <summary>
        /// 按主键取一行，返回存入时的 Json 文本；没有则为 null
        /// </summary>
        public static object GetRow(string id)
        {
            string file = Path.Combine(Folder(), Path.GetFileName(id ?? "") + ".json");
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }
        /// <summary>
        /// 存放目录
        /// </summary>
        public static string Folder()
        {
            string folder = Environment.GetEnvironmentVariable("AliyunTableStorePath");
            string settings = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
            if (string.IsNullOrEmpty(folder) && File.Exists(settings))
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(settings)))
                {
                    JsonElement value;
                    if (doc.RootElement.TryGetProperty("AliyunTableStorePath", out value))
                        folder = value.GetString();
                }
            }
            folder = string.IsNullOrEmpty(folder) ? "TableStore" : folder;
            return Path.IsPathRooted(folder) ? folder : Path.Combine(AppContext.BaseDirectory, folder);
        }
    }
}
