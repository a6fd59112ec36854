/*
 * Asks for a page of new-product activities, filtered by activity name text and by the customer's
 * EnCode, with paging supplied in the pagination member.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    [DataContract]
    public class ReqClientGetListActivityNewProductEntity : WcfBaseEntity
    {
        /// <summary>
        /// 活动名称
        /// </summary>
        [DataMember]
        public string SearchString { get; set; }
        /// <summary>
        /// 活动客户EnCode
        /// </summary>
        [DataMember]
        public string CustomerEnCode { get; set; }
        /// <summary>
        /// 分页
        /// </summary>
        [DataMember]
        public pagination pagination { get; set; }
    }
}
