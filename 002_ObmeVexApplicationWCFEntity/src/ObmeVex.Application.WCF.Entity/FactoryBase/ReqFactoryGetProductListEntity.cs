/*
 * Request for a factory product list, filtered by search text, factory, channel, category and gold
 * type id lists, tag albums, new and fine marks and main stone, then paged.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryGetProductListEntity : WcfBaseEntity
    {
        [DataMember]
        public string searchString { get; set; }
        [DataMember]
        public string factoryId { get; set; }
        [DataMember]
        public string channelId { get; set; }

        [DataMember]
        public List<string> categoryId { get; set; }
        [DataMember]
        public List<string> goldTypeItemId { get; set; }
        [DataMember]
        public List<tagAlbums> tagAlbums { get; set; }
        [DataMember]
        public pagination pagination { get; set; }
        /// <summary>
        /// newMark and fineMark are plain ints, so a request that omits them arrives with 0.
        /// </summary>
        [DataMember]
        public int newMark { get; set; }
        [DataMember]
        public int fineMark { get; set; }
        [DataMember]
        public string mainStoneId { get; set; }
    }
}
