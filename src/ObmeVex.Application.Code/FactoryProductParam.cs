/*
 * Splits a JSON batch of the form {addData, removeData, editData} into three lists of raw JSON
 * tokens. Any group that is missing or not an array becomes an empty list.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ObmeVex.Application.Code
{
    /// <summary>
    /// 工厂商品参数的批量提交：{"addData":[...],"removeData":[...],"editData":[...]}
    /// </summary>
    public class FactoryProductParam
    {
        /// <summary>
        /// 拆成新增、删除、修改三组
        /// </summary>
        public ListJsonData ToParamDataList(string jsondata)
        {
            // Blank input yields three empty lists. Non-object JSON, such as a top-level array,
            // makes JObject.Parse throw.
            JObject data = string.IsNullOrWhiteSpace(jsondata) ? new JObject() : JObject.Parse(jsondata);
            return new ListJsonData
            {
                addData = Items(data["addData"]),
                removeData = Items(data["removeData"]),
                editData = Items(data["editData"])
            };
        }
        private static List<object> Items(JToken token)
        {
            // Elements stay JTokens, so callers must convert them. For example, {"addData":{}}
            // gives an empty addData because the value is an object, not an array.
            return token is JArray ? token.Cast<object>().ToList() : new List<object>();
        }
    }
    /// <summary>
    /// 批量提交拆分结果
    /// </summary>
    public class ListJsonData
    {
        public List<object> addData { get; set; }
        public List<object> removeData { get; set; }
        public List<object> editData { get; set; }
    }
}
