/*
 * Carries a list of TemDiamondEntity rows and an Update string, both declared as public fields and
 * serialized as data members.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using ObmeVex.Application.Entity.ProductManage;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryDiamondEntity : WcfBaseEntity
    {
        [DataMember]
        public List<TemDiamondEntity> Diamond;
        [DataMember]
        public string Update;                    //是否调用更新API
    }
}
