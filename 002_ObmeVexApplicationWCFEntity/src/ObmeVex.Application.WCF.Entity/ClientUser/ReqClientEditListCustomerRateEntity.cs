using System.Collections.Generic;
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Not a data contract, so every public property is serialized, CreateDate and ModifyDate
    /// included. Rate values are decimal and default to 0 when omitted. Dates are strings, so this
    /// type checks no format.
    /// </summary>
    public class Rate
    {
        /// <summary>
        /// Returns a fresh instance on every call, with every decimal at 0 and both date strings
        /// null.
        /// </summary>
        public static Rate GetEntity()
        {
            return new Rate();
        }
        /// <summary>
        /// 戒指加点
        /// </summary>
        public decimal Ring { set; get; }
        /// <summary>
        /// 镶嵌加点
        /// </summary>
        public decimal Stock { set; get; }
        /// <summary>
        /// 钻石加点(10分以下)
        /// </summary>
        public decimal Dia10Fen { set; get; }
        /// <summary>
        /// 钻石加点(20分)
        /// </summary>
        public decimal Dia20Fen { set; get; }
        /// <summary>
        /// 钻石加点(30分)
        /// </summary>
        public decimal Dia30Fen { set; get; }
        /// <summary>
        /// 钻石加点(40分)
        /// </summary>
        public decimal Dia40Fen { set; get; }
        /// <summary>
        /// 钻石加点(50分)
        /// </summary>
        public decimal Dia50Fen { set; get; }
        /// <summary>
        /// 钻石加点(60分)
        /// </summary>
        public decimal Dia60Fen { set; get; }
        /// <summary>
        /// 钻石加点(70分)
        /// </summary>
        public decimal Dia70Fen { set; get; }
        /// <summary>
        /// 钻石加点(80分)
        /// </summary>
        public decimal Dia80Fen { set; get; }
        /// <summary>
        /// 钻石加点(90分)
        /// </summary>
        public decimal Dia90Fen { set; get; }
        /// <summary>
        /// 钻石加点(100分)
        /// </summary>
        public decimal Dia100Fen { set; get; }
        /// <summary>
        /// 钻石加点(110分)
        /// </summary>
        public decimal Dia110Fen { set; get; }
        /// <summary>
        /// 钻石加点(120分)
        /// </summary>
        public decimal Dia120Fen { set; get; }
        /// <summary>
        /// 钻石加点(130分)
        /// </summary>
        public decimal Dia130Fen { set; get; }
        /// <summary>
        /// 钻石加点(140分)
        /// </summary>
        public decimal Dia140Fen { set; get; }
        /// <summary>
        /// 钻石加点(150分)
        /// </summary>
        public decimal Dia150Fen { set; get; }
        /// <summary>
        /// 钻石加点(200分)
        /// </summary>
        public decimal Dia200Fen { set; get; }
        /// <summary>
        /// 钻石加点(250分)
        /// </summary>
        public decimal Dia250Fen { set; get; }
        /// <summary>
        /// 钻石加点(300分)
        /// </summary>
        public decimal Dia300Fen { set; get; }
        /// <summary>
        /// 钻石加点(400分)
        /// </summary>
        public decimal Dia400Fen { set; get; }
        /// <summary>
        /// 钻石加点(500分)
        /// </summary>
        public decimal Dia500Fen { set; get; }
        /// <summary>
        /// 钻石加点(1克拉以上，含)
        /// </summary>
        public decimal Dia1000Fen { set; get; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public string CreateDate { set; get; }
        /// <summary>
        /// 修改日期
        /// </summary>
        public string ModifyDate { set; get; }
    }
    /// <summary>
    /// CustomerIds, Layer and Rate are independent members. An omitted Layer arrives as 0, and an
    /// omitted list or Rate arrives as null.
    /// </summary>
    [DataContract]
    public class ReqClientEditListCustomerRateEntity:WcfBaseEntity
    {
        /// <summary>
        /// 客户主键
        /// </summary>
        [DataMember]
        public List<string> CustomerIds { set; get; }
        /// <summary>
        /// 客户等级
        /// </summary>
        [DataMember]
        public int Layer { set; get; }
        /// <summary>
        /// 加点(小写 rate ModelVS)
        /// </summary>
        [DataMember]
        public Rate Rate { set; get; }
    }
}
