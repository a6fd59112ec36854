/*
 * Request carrying a list of TemProductStockEntity rows and an Update string.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using ObmeVex.Application.Entity.ProductManage;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryStockEntity : WcfBaseEntity
    {
        [DataMember]
        public List<TemProductStockEntity> Stock;

        [DataMember]
        public string Update;

        /// <summary>
        /// StockType has no DataMember attribute, so DataContractSerializer leaves it out of the
        /// message.
        /// </summary>
        public int StockType;
    }
}
