/*
 * Carries one brand id as a serialized request body, and defines a separate plain pair of tag id
 * and tag item id strings.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    [DataContract]
    public class ReqGetBrandEntity : WcfBaseEntity
    {
        [DataMember]
        public string BrandId { get; set; }
    }

    public class ClientTag
    {
        public string TagId { get; set; }
        public string TagItemId { get; set; }
    }
}
