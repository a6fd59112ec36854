/*
 * Groups a new-product activity header with its entries, and wraps a list of such groups with a
 * record count for caching. Records is stored apart from the list, so nothing here keeps it equal
 * to the list's Count.
 */
using System.Collections.Generic;

/*
 * 日 期：2016-01-12
 * 描 述：ResClientGetListActivityNewProductBEntity类
 */

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    public class ResClientGetListActivityNewProductBEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResClientGetListActivityNewProductBEntity GetEntity()
        {
            return new ResClientGetListActivityNewProductBEntity();
        }

        #endregion

        #region  属性变量

        public string NewProductId { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string CreateDate { get; set; }

        /// <summary>
        /// Null until assigned, because GetEntity does not create the list.
        /// </summary>
        public List<ResClientGetListActivityNewProductEntryEntity> NewProductEntry { get; set; }
        #endregion
    }

    /// <summary>
    /// 缓存
    /// </summary>
    public class ActivityNewProductEntityCache
{
        /// <summary>
        /// Public fields rather than properties; both start as null and 0.
        /// </summary>
        public List<ResClientGetListActivityNewProductBEntity> ResActivityNewProductEntity;
        public int Records;

}
}
