using System.Collections.Generic;
using System.Linq;

namespace ObmeVex.Util
{
    /// <summary>
    /// 字符串处理
    /// </summary>
    public static class Str
    {
        /// <summary>
        /// 拼成 in (...) 用的 'a','b'，空列表得 ''
        /// </summary>
        public static string GetWhereIds(List<string> ids)
        {
            if (ids == null || ids.Count == 0)
                return "''";
            return string.Join(",", ids.Select(id => "'" + (id ?? "").Replace("'", "''") + "'"));
        }
    }
}
