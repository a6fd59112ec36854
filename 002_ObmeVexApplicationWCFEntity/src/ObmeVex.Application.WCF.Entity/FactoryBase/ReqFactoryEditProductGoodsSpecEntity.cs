/*
 * Pairs a list of GoodsSpecIds with one GoodsSpec object and a DeleteMark, so a single request
 * carries one set of values for several specifications.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryEditProductGoodsSpecEntity : WcfBaseEntity
    {
        [DataMember]
        public List<string> GoodsSpecIds { get; set; }
        [DataMember]
        public GoodsSpec GoodsSpec { get; set; }
        [DataMember]
        public int DeleteMark { get; set; }
    }
}
