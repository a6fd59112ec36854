/*
 * Update request that carries one set of values together with a list of purchase ids, plus the
 * inherited WcfBaseEntity fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Purchase
{
    /// <summary>
    /// 获取采购订单详细信息
    /// </summary>
    [DataContract]
    public class ReqUpatePurchaseEntity : WcfBaseEntity
    {
        [DataMember]
        public List<string> OrderPurchaseIds { get; set; }
        [DataMember]
        public int RealQuantity { get; set; }
        [DataMember]
        public int ProduceMark { get; set; }
        [DataMember]
        public string ProduceDate { get; set; }
        /// <summary>
        /// EnabledMark and PurchaseState are nullable, so a sender can leave them null, while the
        /// plain int fields default to 0.
        /// </summary>
        [DataMember]
        public int? EnabledMark { get; set; }
        [DataMember]
        public int DeleteMark { get; set; }
        [DataMember]
        public int? PurchaseState { get; set; }
    }
}
