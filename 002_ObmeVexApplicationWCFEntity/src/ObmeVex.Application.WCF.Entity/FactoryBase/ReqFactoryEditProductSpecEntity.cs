/*
 * Pairs a list of SpecIds with one Title and a DeleteMark, so a single request carries the same
 * values for several specifications.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryEditProductSpecEntity : WcfBaseEntity
    {
        [DataMember]
        public List<string> SpecIds { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public int DeleteMark { get; set; }
    }
}
