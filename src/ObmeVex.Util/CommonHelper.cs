/*
 * Generates ids from the local time to the millisecond plus four random digits.
 */
using System;

namespace ObmeVex.Util
{
    /// <summary>
    /// 常用工具
    /// </summary>
    public static class CommonHelper
    {
        private static readonly Random random = new Random();
        /// <summary>
        /// 生成编号：时间（到毫秒）加 4 位随机数
        /// </summary>
        public static string CreateNo()
        {
            // Random is not thread-safe, so every call shares one instance under a lock;
            // Next(1000, 10000) returns 1000 to 9999, so the id is always 21 characters.
            lock (random)
                return DateTime.Now.ToString("yyyyMMddHHmmssfff") + random.Next(1000, 10000);
        }
    }
}
