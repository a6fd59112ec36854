/*
 * Request that selects a purchase record by factory id and order id, with a purchase state, plus
 * the inherited WcfBaseEntity fields.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Purchase
{
    /// <summary>
    /// 获取采购订单详细信息
    /// </summary>
    [DataContract]
    public class ReqGetPurchaseEntity : WcfBaseEntity
    {
        [DataMember]
        public string FactoryId { get; set; }
        [DataMember]
        public string OrderId { get; set; }
        [DataMember]
        public int PurchaseState { get; set; }
    }
}
