/*
 * Defines the user group payload and the request that wraps it for adding a customer group. The
 * group carries its id, name, layer and a list of menu authorizations.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// This class has no DataContract attribute, so the serializer includes all of its public
    /// read/write properties.
    /// </summary>
    public class CustomerGroup
    {
        /// <summary>
        /// 用户组主键
        /// </summary>
        public string GroupId{set;get;}
        /// <summary>
        /// 用户组名
        /// </summary>
        public string GroupName{set;get;}
        /// <summary>
        /// 菜单权限
        /// </summary>
        public List<Authorize> Authorize { set; get; }
        /// <summary>
        /// 用户组层级
        /// </summary>
        public int Layer { set; get; }
    }
    [DataContract]
    public class ReqClientAddCustomerGroupEntity:WcfBaseEntity
    {
        [DataMember]
        public CustomerGroup CustomerGroup { set; get; }
    }
}
