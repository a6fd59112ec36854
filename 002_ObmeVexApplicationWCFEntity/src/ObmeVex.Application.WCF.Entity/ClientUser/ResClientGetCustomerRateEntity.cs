/*
 * 日 期：2016-01-11
 * 描 述：ResClientGetCustomerRateEntity类
 */

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Result row holding one customer's rate record: ring and stock values, a decimal for each Dia
    /// step, and create and modify dates as strings.
    /// </summary>
    public class ResClientGetCustomerRateEntity
    {
        #region  获取实体

        /// <summary>
        /// 返回实体
        /// </summary>
        public static ResClientGetCustomerRateEntity GetEntity()
        {
            // Returns a new instance per call. Every decimal starts at 0, so an unset step reads
            // as 0 rather than as missing.
            return new ResClientGetCustomerRateEntity();
        }

        #endregion

        #region  属性变量

        public string CustomerRateId { get; set; }
        public string CustomerId { get; set; }
        public decimal Ring { get; set; }
        public decimal Stock { get; set; }
        /// <summary>
        /// Steps run from 10 to 150 in tens, then 200, 250, 300, 400, 500 and 1000. Each step is
        /// its own property, so a new step needs a new property here.
        /// </summary>
        public decimal Dia10Fen { get; set; }
        public decimal Dia20Fen { get; set; }
        public decimal Dia30Fen { get; set; }
        public decimal Dia40Fen { get; set; }
        public decimal Dia50Fen { get; set; }
        public decimal Dia60Fen { get; set; }
        public decimal Dia70Fen { get; set; }
        public decimal Dia80Fen { get; set; }
        public decimal Dia90Fen { get; set; }
        public decimal Dia100Fen { get; set; }
        public decimal Dia110Fen { get; set; }
        public decimal Dia120Fen { get; set; }
        public decimal Dia130Fen { get; set; }
        public decimal Dia140Fen { get; set; }
        public decimal Dia150Fen { get; set; }
        public decimal Dia200Fen { get; set; }
        public decimal Dia250Fen { get; set; }
        public decimal Dia300Fen { get; set; }
        public decimal Dia400Fen { get; set; }
        public decimal Dia500Fen { get; set; }
        public decimal Dia1000Fen { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }
        #endregion
    }
}
