/*
 * Request carrying a list of order bag ids, the retrieving user's id and name, and a purchase
 * state, on top of WcfBaseEntity.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Purchase
{
    /// <summary>
    /// 获取采购订单详细信息
    /// </summary>
    [DataContract]
    public class ReqRetrieveEntity : WcfBaseEntity
    {
        [DataMember]
        public List<string> OrderBagIds { get; set; }
        [DataMember]
        public string RetrieveUserId { get; set; }
        [DataMember]
        public string RetrieveUserName { get; set; }
        [DataMember]
        public int PurchaseState { get; set; }
    }
}
