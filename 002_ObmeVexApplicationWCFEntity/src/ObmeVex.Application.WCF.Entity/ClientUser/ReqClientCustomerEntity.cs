/*
 * Bundles a customer record, a customer level template id, and a login name with password into one
 * request.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;
using ObmeVex.Application.Entity.CustomerManage;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// This is a plain class without DataContract, so both of its public properties are serialized,
    /// the password included.
    /// </summary>
    public class CustomerUser
    {
        /// <summary>
        /// 用户名(登录名)
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 用户密码
        /// </summary>
        public string UserPassword { get; set; }
    }
    [DataContract]
    public class ReqClientCustomerEntity:WcfBaseEntity
    {
        [DataMember]
        public CustomerEntity Customer { set; get; }
        /// <summary>
        /// 客户等级模版
        /// </summary>
        [DataMember]
        public string CustomerTemId { set; get; }
        [DataMember]
        public CustomerUser CustomerUser { set; get; }
    }
}
