/*
 * Carries a searchString, a pagination object and an extra string member named test for a paged
 * factory user list.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.FactoryUser
{
    [DataContract]
    public class ReqFactoryGetUserListEntity : WcfBaseEntity
    {
        [DataMember]
        public string searchString { get; set; }
        [DataMember]
        public pagination pagination { get; set; }
        [DataMember]
        public string test { get; set; }
    }
}
