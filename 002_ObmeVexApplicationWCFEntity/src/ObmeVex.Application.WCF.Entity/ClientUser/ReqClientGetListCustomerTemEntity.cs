/*
 * Asks for a page of customer level templates, filtered by search text and by the CheckMark flag,
 * which stays 0 when unset.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    [DataContract]
    public class ReqClientGetListCustomerTemEntity : WcfBaseEntity
    {
        [DataMember]
        public string SearchString { get; set; }
        /// <summary>
        /// 是否启用模板
        /// </summary>
        [DataMember]
        public int CheckMark { get; set; }
        [DataMember]
        public pagination pagination { get; set; }
    }
}
