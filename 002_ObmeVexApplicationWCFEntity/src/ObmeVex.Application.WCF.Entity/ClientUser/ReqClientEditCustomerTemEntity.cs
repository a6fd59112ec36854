/*
 * Selects a customer level template by id and carries three status flags: delete, review and
 * enable.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;
using ObmeVex.Application.Entity.CustomerManage;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Unlike the customer edit request, every flag here is a non-nullable int, so an unset flag
    /// stays 0 rather than null.
    /// </summary>
    [DataContract]
    public class ReqClientEditCustomerTemEntity:WcfBaseEntity
    {
        /// <summary>
        /// 客户等级模版主键
        /// </summary>
        [DataMember]
        public string CustomerTemId { get; set; }
        /// <summary>
        /// 是否删除（1：是，0：否）
        /// </summary>
        [DataMember]
        public int DeleteMark { get; set; }
        /// <summary>
        /// 是否审核
        /// </summary>
        [DataMember]
        public int CheckMark { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        [DataMember]
        public int EnabledMark { get; set; }
    }
}
