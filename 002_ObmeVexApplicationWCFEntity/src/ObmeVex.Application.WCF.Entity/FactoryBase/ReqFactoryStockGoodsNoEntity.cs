/*
 * Request that looks up stock by a single barcode string.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryStockGoodsNoEntity:WcfBaseEntity
    {
        [DataMember]
        public string barcode { get; set; }
    }
}
