/*
 * Bundles five lists of base data into one WCF request: channels, categories, gold types, tag
 * items and main stones. Each list is its own data member, and goldType holds goldTypeBase items.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryBaseEntity : WcfBaseEntity
    {
        [DataMember]
        public List<channel> channel { get; set; }
        [DataMember]
        public List<category> category { get; set; }
        [DataMember]
        public List<goldTypeBase> goldType { get; set; }
        [DataMember]
        public List<tagItem> tagItem { get; set; }
        [DataMember]
        public List<mainStone> mainStone { get; set; }
    }
}
