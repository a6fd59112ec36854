/*
 * Carries batch stock edits for a factory, each EditStock entry pairing a GoodsNo with its new
 * StockQuantity.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using ObmeVex.Application.Entity.ProductManage;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{              //供应商端编辑批量编辑款式库存的数量的入参

    [DataContract]
    public class ReqFactoryEditProductStockEntity : WcfBaseEntity
    {
        [DataMember]
        public List<EditStock> Stock;
        /// <summary>
        /// Has no DataMember attribute, so DataContractSerializer leaves it out of the contract and
        /// it does not travel with a serialized request.
        /// </summary>
        public List<TemProductMainEntity> TemProductMainList;  //Excel导入时候直接传递

    }

    public class EditStock
    {
        public string GoodsNo { get; set; }
        public int StockQuantity { get; set; }
    }
}
