/*
 * Pairs one navigation name with a list of action type strings; the list stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity
{
    public class Authorize
    {
        /// <summary>
        /// 导航名
        /// </summary>
        public string NavName { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        public List<string> ActionType { get; set; }
    }
}
