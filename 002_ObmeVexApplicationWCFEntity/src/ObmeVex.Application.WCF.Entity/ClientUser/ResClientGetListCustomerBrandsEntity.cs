/*
 * 日 期：2016-01-05
 * 描 述：ResClientGetListCustomerBrandsEntity类
 */

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Result row pairing a customer-brand link id with a brand id, name and sort code.
    /// </summary>
    public class ResClientGetListCustomerBrandsEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResClientGetListCustomerBrandsEntity GetEntity()
        {
            // Returns a new instance per call; SortCode starts at 0.
            return new ResClientGetListCustomerBrandsEntity();
        }

        #endregion

        #region  属性变量

        public string CustomerBrandsId { get; set; }
        public string BrandId { get; set; }
        public string BrandName { get; set; }
        /// <summary>
        /// An int, so equal sort codes can occur; nothing here breaks ties.
        /// </summary>
        public int SortCode { get; set; }
        #endregion
    }
}
