/*
 * Returns the product categories and the gold type items together in one response, as two lists
 * that stay null until assigned.
 */
using System.Collections.Generic;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    public class ResGetNewGoldTypeAndCategory
    {
        /// <summary>
        /// 产品类别
        /// </summary>
        public List<Category> Category { set; get; }
        /// <summary>
        /// 金托类型
        /// </summary>
        public List<GoldTypeItem> GoldTypeItem { set; get; }
    }
}
