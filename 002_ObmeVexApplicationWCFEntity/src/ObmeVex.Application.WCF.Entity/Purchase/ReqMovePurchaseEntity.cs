/*
 * Request naming one purchase line, a target factory id and a quantity; all three are DataMembers
 * added to the WcfBaseEntity fields.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Purchase
{
    /// <summary>
    /// 获取采购订单详细信息
    /// </summary>
    [DataContract]
    public class ReqMovePurchaseEntity : WcfBaseEntity
    {
        [DataMember]
        public string OrderPurchaseId { get; set; }
        [DataMember]
        public string FactoryId { get; set; }
        [DataMember]
        public int Quantity { get; set; }
    }
}
