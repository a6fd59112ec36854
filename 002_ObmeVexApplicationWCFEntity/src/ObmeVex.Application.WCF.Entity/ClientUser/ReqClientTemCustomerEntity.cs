/*
 * Wraps a single customer level template record as this request's only DataMember.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;
using ObmeVex.Application.Entity.CustomerManage;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    [DataContract]
    public class ReqClientTemCustomerEntity:WcfBaseEntity
    {
        [DataMember]
        public CustomerTemEntity TemCustomer { set; get; }
    }
}
