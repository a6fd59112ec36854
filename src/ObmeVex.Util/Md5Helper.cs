using System.Security.Cryptography;
using System.Text;

namespace ObmeVex.Util
{
    /// <summary>
    /// MD5 摘要
    /// </summary>
    public static class Md5Helper
    {
        /// <summary>
        /// 取 MD5 十六进制串
        /// </summary>
        /// <param name="str">原文</param>
        /// <param name="code">16 取中间 16 位，32 取全部</param>
        public static string MD5(string str, int code)
        {
            var hex = new StringBuilder();
            foreach (byte b in System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(str ?? "")))
                hex.Append(b.ToString("x2"));
            return code == 16 ? hex.ToString().Substring(8, 16) : hex.ToString();
        }
    }
}
