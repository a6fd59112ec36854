/*
 * Carries a diamond search from a WCF client: a text search, paging, status and spot codes, grade
 * lists, carat and price ranges, and certificate, factory and diamond ids. Every member up to
 * DiamondId is marked DataMember and crosses the wire. The four members after DiamondId have no
 * DataMember, so they are never serialized. They only hold customer rate, customer id and price
 * source lists that service code assigns after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientGetListDiamondEntity : WcfBaseEntity
    {
        [DataMember]
        public string SearchString { get; set; }
        [DataMember]
        public pagination pagination { get; set; }
        /// <summary>
        /// Nullable, so an absent value stays null and differs from 0, which is itself one of the
        /// listed codes.
        /// </summary>
        [DataMember]
        public Nullable<int> Status { get; set; }//STATUS：-1：已删除；0：未上架；1：待售；2：已锁定；3：已销售；4：已成交；5：已提交；6：待成交;
        [DataMember]
        public Nullable<int> Spot { get; set; }//CHATYPE:1:期货;2:现货;0:非期现货
        [DataMember]
        public List<string> Labels { get; set; }//公司:GEMPHOTO
        [DataMember]
        public List<string> Colors { get; set; }//颜色:COLOR

        [DataMember]
        public List<string> Claritys { get; set; }//净度:CLARITY
        [DataMember]
        public List<string> Cuts { get; set; }//切工:CUT
        [DataMember]
        public List<string> Polishs { get; set; }//打磨:POLISH
        [DataMember]
        public List<string> Symmetrys { get; set; }//对称:SYMMETRY
        [DataMember]
        public string Fluorescence { get; set; }//荧光:INVESTIGATE
        [DataMember]
        public List<string> Shapes { get; set; }//形状：SHAPE
        [DataMember]
        public decimal CaratStart { get; set; }//克拉最小数
        [DataMember]
        public decimal CaratEnd { get; set; }//克拉最大数
        [DataMember]
        public decimal PriceStart { get; set; }//价格最小数
        [DataMember]
        public decimal PriceEnd { get; set; }//价格最大数
        [DataMember]
        public string Certificate { get; set; }//证书，为""则无限制
        [DataMember]
        public string FactoryId { get; set; }//供应商
        [DataMember]
        public string DiamondId { get; set; }//钻石主键
        
        //除无货
        public IEnumerable<ObmeVex.Application.Entity.CustomerManage.CustomerRateEntity> customerRateList { get; set; }
        //检查价格
        public string[] stringCustomerIds { get; set; }
        //获取价格
        public IEnumerable<ObmeVex.Application.Entity.CustomerManage.FactoryProductDiamondEntity> factoryProductDiamondList { get; set; }
        public IEnumerable<ObmeVex.Application.Entity.CustomerManage.BrandFactoryProductDiamondEntity> brandFactoryProductDiamondList { get; set; }
    }
}
