/*
 * Carries one SpecId with a list of GoodsSpec entries as WCF data members, for adding goods
 * specifications under that specification.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryAddProductGoodsSpecEntity : WcfBaseEntity
    {
        [DataMember]
        public string SpecId { get; set; }
        [DataMember]
        public List<GoodsSpec> GoodsSpec { get; set; }
    }
}
