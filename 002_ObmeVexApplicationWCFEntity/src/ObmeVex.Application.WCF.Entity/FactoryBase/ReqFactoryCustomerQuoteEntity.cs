/*
 * Carries a free-text SearchString field and a pagination object for listing customer quote
 * groups.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{           //供应商设置客户报价分组列表的入参

    [DataContract]
    public class ReqFactoryCustomerQuoteEntity : WcfBaseEntity
    {
        [DataMember]
        public string SearchString;
        [DataMember]
        public pagination pagination { get; set; }
    }
}
