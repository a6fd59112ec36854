/*
 * Request that names a single product by its productId.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryGetProductEntity : WcfBaseEntity
    {
        [DataMember]
        public string productId { get; set; }
    }
}
