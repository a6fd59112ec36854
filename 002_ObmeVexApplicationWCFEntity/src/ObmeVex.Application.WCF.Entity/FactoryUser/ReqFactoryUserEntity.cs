/*
 * Addresses one user by userContactId and carries a nested FactoryUserEntity and an integer
 * deleteMark.
 */
using System.Runtime.Serialization;
namespace ObmeVex.Application.WCF.Entity.FactoryUser
{
    [DataContract]
    public class ReqFactoryUserEntity : WcfBaseEntity
    {
        [DataMember]
        public string userContactId { get; set; }
        [DataMember]
        public FactoryUserEntity factoryUserEntity { get; set; }
        [DataMember]
        public int deleteMark { get; set; }
    }
}
