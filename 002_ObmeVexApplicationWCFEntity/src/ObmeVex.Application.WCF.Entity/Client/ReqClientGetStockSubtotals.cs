/*
 * Carries a factory id and goods number for a stock subtotals request; both are serialized
 * strings.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientGetStockSubtotals : WcfBaseEntity
    {
        [DataMember]
        public string FactoryId { get; set; }
        [DataMember]
        public string GoodsNo { get; set; }
    }
}
