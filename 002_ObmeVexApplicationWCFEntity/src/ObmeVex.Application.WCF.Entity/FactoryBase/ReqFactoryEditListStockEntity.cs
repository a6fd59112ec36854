/*
 * Request carrying stock ids with one status, remarks and delete mark.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryEditListStockEntity : WcfBaseEntity
    {
        /// <summary>
        /// StockIds is a public field, unlike the other members, yet its DataMember attribute still
        /// includes it in the message.
        /// </summary>
        [DataMember]
        public List<string> StockIds;
        [DataMember]
        public int Status { get; set; }
        [DataMember]
        public string Remarks { get; set; }
        [DataMember]
        public int DeleteMark { get; set; }
    }
}
