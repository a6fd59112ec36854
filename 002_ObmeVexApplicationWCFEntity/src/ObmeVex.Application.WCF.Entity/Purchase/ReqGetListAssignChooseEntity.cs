/*
 * Filter request for a choice-assignment list, carrying a channel, factory ids and a purchase
 * state beside the inherited WcfBaseEntity fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Purchase
{
    /// <summary>
    /// 获取采购选货分配列表信息
    /// </summary>
    [DataContract]
    public class ReqGetListAssignChooseEntity : WcfBaseEntity
    {
        [DataMember]
        public string ChannelId { get; set; }
        [DataMember]
        public List<string> FactoryIds { get; set; }
        /// <summary>
        /// Not nullable, so an omitted value arrives as 0.
        /// </summary>
        [DataMember]
        public int PurchaseState { get; set; }
    }
}
