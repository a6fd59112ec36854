/*
 * Holds three upload shapes: a response wrapping one @file value, a serialized request describing
 * an upload's type, count, storage id, state, error and path, and a web request with a list of
 * file strings and a mark.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Common
{
    public class ResFileUploadEntity
    {
        public @file @file { get; set; }
    }

    [DataContract]
    public class ReqFileUploadEntity : WcfBaseEntity
    {
        [DataMember]
        public int manageType { get; set; }
        [DataMember]
        public int nums { get; set; }
        [DataMember]
        public string oSSId { get; set; }
        [DataMember]
        public int state { get; set; }
        [DataMember]
        public string errorCode { get; set; }
        [DataMember]
        public string errorMessage { get; set; }
        [DataMember]
        public string filePath { get; set; }
        [DataMember]
        public string fileType { get; set; }
    }

    public class ReqWebUploadEntity:WcfBaseEntity
    {
        public List<string> files { get; set; }
        public int Mark { get; set; }
    }
}
