/*
 * Identifies one customer by id and by related code, optionally with a domain and a full customer
 * record. It also carries delete, review and enable flags, plus an extra-information mark.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;
using ObmeVex.Application.Entity.CustomerManage;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// CheckMark and EnabledMark are nullable, so they can be left null, while DeleteMark and Mark
    /// are plain ints that stay 0 when never set.
    /// </summary>
    [DataContract]
    public class ReqClientEditCustomerEntity:WcfBaseEntity
    {
        [DataMember]
        public string Domain{set;get;}
        /// <summary>
        /// 客户主键
        /// </summary>
        [DataMember]
        public string CustomerId { set; get; }
        /// <summary>
        /// 关联编号
        /// </summary>
        [DataMember]
        public string EnCode { set; get; }
        /// <summary>
        /// 客户
        /// </summary>
        [DataMember]
        public CustomerEntity Customer { set; get; }
        /// <summary>
        /// 是否删除（1：是，0：否）
        /// </summary>
        [DataMember]
        public int DeleteMark { set; get; }
        /// <summary>
        /// 是否审核
        /// </summary>
        [DataMember]
        public int? CheckMark { set; get; }
        /// <summary>
        /// 是否启用
        /// </summary>
        [DataMember]
        public int? EnabledMark { set; get; }
        /// <summary>
        /// 客户选填信息
        /// </summary>
        [DataMember]
        public int Mark { set; get; }
    }
}
