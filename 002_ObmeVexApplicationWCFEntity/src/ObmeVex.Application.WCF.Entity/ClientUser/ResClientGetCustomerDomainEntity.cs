/*
 * 日 期：2015-12-18
 * 描 述：ResClientGetCustomerDomainEntity类
 */

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Result row with a customer id, full and short names and a brand id. Unlike the request
    /// types, it has no DataContract attribute.
    /// </summary>
    public class ResClientGetCustomerDomainEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResClientGetCustomerDomainEntity GetEntity()
        {
            // Returns a new empty instance per call.
            return new ResClientGetCustomerDomainEntity();
        }

        #endregion

        #region  属性变量

        public string CustomerId { get; set; }
        public string FullName { get; set; }
        public string ShortName { get; set; }
        public string BrandId { get; set; }
        #endregion
    }
}
