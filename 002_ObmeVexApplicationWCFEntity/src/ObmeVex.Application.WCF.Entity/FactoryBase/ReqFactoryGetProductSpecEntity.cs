/*
 * Identifies one product specification by its SpecId together with the ProductId it belongs to.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.WCF.Entity;
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryGetProductSpecEntity : WcfBaseEntity
    {
        [DataMember]
        public string SpecId { get; set; }
        [DataMember]
        public string ProductId { get; set; }
    }
}
