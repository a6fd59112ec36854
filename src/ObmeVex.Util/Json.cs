using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace ObmeVex.Util
{
    /// <summary>
    /// Json 转换
    /// </summary>
    public static class Json
    {
        /// <summary>
        /// 对象转为紧凑的 Json 字符串
        /// </summary>
        public static string ToJson(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
        /// <summary>
        /// Json 字符串转为对象
        /// </summary>
        public static T ToObject<T>(this string Json)
        {
            return Json == null ? default(T) : JsonConvert.DeserializeObject<T>(Json);
        }
        /// <summary>
        /// Json 数组转为列表
        /// </summary>
        public static List<T> ToList<T>(this string Json)
        {
            return string.IsNullOrEmpty(Json) ? new List<T>() : JsonConvert.DeserializeObject<List<T>>(Json);
        }
        /// <summary>
        /// Json 字符串转为 JObject；空串得到空对象
        /// </summary>
        public static JObject ToJObject(this string Json)
        {
            return string.IsNullOrWhiteSpace(Json) ? new JObject() : JObject.Parse(Json);
        }
    }
}
