/*
 * Names a customer group by id and carries a CustomerGroup payload and a delete flag, where 1
 * means yes and 0 means no.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// CustomerGroup is the same plain class used by the add-group request.
    /// </summary>
    [DataContract]
    public class ReqClientEditCustomerGroupEntity:WcfBaseEntity
    {
        /// <summary>
        /// 用户组主键
        /// </summary>
        [DataMember]
        public string GroupId { set; get; }
        /// <summary>
        /// 用户组
        /// </summary>
        [DataMember]
        public CustomerGroup CustomerGroup { set; get; }
        /// <summary>
        /// 是否删除（1：是，0：否）
        /// </summary>
        [DataMember]
        public int DeleteMark { set; get; }
    }
}
