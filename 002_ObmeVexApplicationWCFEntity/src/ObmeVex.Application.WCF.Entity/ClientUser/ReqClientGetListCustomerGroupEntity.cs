/*
 * Asks for a page of customer groups that match the search text; the lowercase pagination member
 * holds the paging settings.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    [DataContract]
    public class ReqClientGetListCustomerGroupEntity:WcfBaseEntity
    {
        /// <summary>
        /// 检索字段
        /// </summary>
        [DataMember]
        public string SearchString { set; get; }
        /// <summary>
        /// 分页
        /// </summary>
        [DataMember]
        public pagination pagination { set; get; }
    }
}
