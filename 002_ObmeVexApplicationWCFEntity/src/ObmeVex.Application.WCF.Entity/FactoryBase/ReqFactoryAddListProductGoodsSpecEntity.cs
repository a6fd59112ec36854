/*
 * Carries a Title, a ProductId and a list of GoodsSpec entries as WCF data members, so one request
 * can add several specifications to a product.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryAddListProductGoodsSpecEntity : WcfBaseEntity
    {
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string ProductId { get; set; }
        [DataMember]
        public List<GoodsSpec> GoodsSpec { get; set; }
    }
}
