/*
 * Reports only the total number of results a search found.
 */
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    public class ResSearchCount
    {
        /// <summary>
        /// 搜索总数
        /// </summary>
        public int SearchCount { set; get; }
    }
}
