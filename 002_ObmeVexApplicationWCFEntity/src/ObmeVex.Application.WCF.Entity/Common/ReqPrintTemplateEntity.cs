/*
 * Holds two print template requests: one carrying a template, a list of print ids and a delete
 * mark, the other a search string with paging for listing.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ObmeVex.Application.Entity.CommonManage;

namespace ObmeVex.Application.WCF.Entity.Common
{
    [DataContract]
    public class ReqPrintTemplateEntity : WcfBaseEntity
    {
        [DataMember]
        public PrintTemplateEntity PrintTemplate { get; set; }
        [DataMember]
        public List<string> PrintIds { get; set; }
        /// <summary>
        /// Plain int, so an omitted value arrives as 0.
        /// </summary>
        [DataMember]
        public int DeleteMark { get; set; }
    }

    [DataContract]
    public class ReqGetListPrintTemplateEntity : WcfBaseEntity
    {
        [DataMember]
        public string SearchString { get; set; }
        [DataMember]
        public pagination pagination { get; set; }
    }
}
