/*
 * Carries one factory user's account and contact details as WCF data members: id, login name,
 * password, contact name, gender, phone numbers, email and avatar.
 */
using System.Runtime.Serialization;
namespace ObmeVex.Application.WCF.Entity.FactoryUser
{
    [DataContract]
    public class FactoryUserEntity : WcfBaseEntity
    {
        [DataMember]
        public string userContactId { get; set; }
        [DataMember]
        public string userName { get; set; }
        [DataMember]
        public string userPassword { get; set; }
        [DataMember]
        public string contact { get; set; }
        /// <summary>
        /// gender is a plain int, so an omitted value arrives as 0.
        /// </summary>
        [DataMember]
        public int gender{ get; set; }
        [DataMember]
        public string mobile { get; set; }
        [DataMember]
        public string tel { get; set; }
        [DataMember]
        public string qq { get; set; }
        [DataMember]
        public string email { get; set; }
        [DataMember]
        public string avatar { get; set; }
    }
}
