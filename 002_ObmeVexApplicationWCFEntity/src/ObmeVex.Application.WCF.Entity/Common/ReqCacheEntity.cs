/*
 * Request body carrying a cache key name, a list of keys and an int RemoveAll value, each marked
 * as a DataMember.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Common
{
    [DataContract]
    public class ReqCacheEntity : WcfBaseEntity
    {
        [DataMember]
        public string KeyName { get; set; }
        [DataMember]
        public List<string> Keys { get; set; }
        [DataMember]
        public int RemoveAll { get; set; }
    }
}
