/*
 * Holds one key with a list of string values; Values stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity
{
    public class NewAuthorizes
    {
        /// <summary>
        /// 店员编号
        /// </summary>
        public string ItemKey { get; set; }

        /// <summary>
        /// 门店名
        /// </summary>
        public List<string> Values { get; set; }
    }
}
