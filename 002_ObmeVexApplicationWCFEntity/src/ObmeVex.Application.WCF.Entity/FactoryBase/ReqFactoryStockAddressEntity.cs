/*
 * Defines three requests keyed by stock barcodes: one carries address and attach marks, one a
 * delete mark, and one only the barcodes for a list lookup.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryAddStockAddress : WcfBaseEntity
    {
        [DataMember]
        public List<string> Barcodes { get; set; }
        [DataMember]
        public string AddressMark { get; set; }
        [DataMember]
        public string AddressAttachMark { get; set; }
    }

    [DataContract]
    public class ReqFactoryDeleteStockAddress : WcfBaseEntity
    {
        [DataMember]
        public List<string> Barcodes { get; set; }
        /// <summary>
        /// Plain int, so an omitted value arrives as 0.
        /// </summary>
        [DataMember]
        public int DeleteMark { get; set; }
    }

    [DataContract]
    public class ReqFactoryGetStockAddressList : WcfBaseEntity
    {
        [DataMember]
        public List<string> Barcodes { get; set; }
    }
}
