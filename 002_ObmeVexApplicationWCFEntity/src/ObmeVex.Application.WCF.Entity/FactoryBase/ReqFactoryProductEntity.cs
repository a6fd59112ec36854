/*
 * Request that carries a product body, a product id, a delete mark and the product's order
 * parameter entries, all marked for serialization.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryProductEntity : WcfBaseEntity
    {
        [DataMember]
        public addproduct product { get; set; }
        [DataMember]
        public string productId { get; set; }
        [DataMember]
        public int deleteMark { get; set; }
        [DataMember]
        public List<OrderParametersEntry> OrderParametersEntry { get; set; }
    }
}
