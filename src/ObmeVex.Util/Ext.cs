/*
 * Adds object extensions that test for emptiness and convert to int or DateTime. A failed
 * conversion returns 0 or DateTime.MinValue instead of throwing.
 */
using System;
using System.Globalization;

namespace ObmeVex.Util
{
    /// <summary>
    /// 类型转换扩展
    /// </summary>
    public static class Ext
    {
        /// <summary>
        /// 是否为空：null、Json null 或空串
        /// </summary>
        public static bool IsEmpty(this object value)
        {
            // DBNull counts as empty, as does any value whose ToString is empty; whitespace does
            // not.
            return value == null || value == DBNull.Value || string.IsNullOrEmpty(value.ToString());
        }
        /// <summary>
        /// 转为整型，失败得 0
        /// </summary>
        public static int ToInt(this object data)
        {
            int result;
            // Parses the text form, so "12" and 12 both give 12, while "12.5" or an out-of-range
            // number gives 0.
            return data != null && int.TryParse(data.ToString(), out result) ? result : 0;
        }
        /// <summary>
        /// 转为日期，失败得 DateTime.MinValue
        /// </summary>
        public static DateTime ToDate(this object data)
        {
            DateTime result;
            return data != null && DateTime.TryParse(data.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out result) ? result : DateTime.MinValue;
        }
    }
}
