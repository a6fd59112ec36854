/*
 * Request carrying an array of product ids together with a deleteMark, title and zhaiYao for that
 * batch.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryBatchProductEntity : WcfBaseEntity
    {
        [DataMember]
        public string[] productIds { get; set; }
        [DataMember]
        public int deleteMark { get; set; }
        [DataMember]
        public string title { get; set; }
        [DataMember]
        public string zhaiYao { get; set; }
    }
}
