/*
 * Wraps a list of customer records so that several customers travel in one request.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;
using ObmeVex.Application.Entity.CustomerManage;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    [DataContract]
    public class ReqClientCustomerListEntity:WcfBaseEntity
    {
        [DataMember]
        public List<CustomerEntity> Customer { set; get; }
    }
}
