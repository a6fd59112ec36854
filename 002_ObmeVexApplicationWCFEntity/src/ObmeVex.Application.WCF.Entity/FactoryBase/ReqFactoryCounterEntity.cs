/*
 * Carries a counter object, its counterId and an integer deleteMark in one WCF request about a
 * counter.
 */
using System.Runtime.Serialization;
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryCounterEntity : WcfBaseEntity
    {
        [DataMember]
        public counter counter { get; set; }
        [DataMember]
        public string counterId { get; set; }
        [DataMember]
        public int deleteMark { get; set; }
    }
}
