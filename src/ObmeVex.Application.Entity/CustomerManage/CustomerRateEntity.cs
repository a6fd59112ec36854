using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 客户加价率
    /// </summary>
    [Table("Client_CustomerRate")]
    public class CustomerRateEntity : BaseEntity
    {
        /// <summary>
        /// 加价率主键
        /// </summary>
        [Key]
        public string CustomerRateId { get; set; }
        /// <summary>
        /// 客户主键
        /// </summary>
        public string CustomerId { get; set; }
        /// <summary>
        /// 10 分钻加价率
        /// </summary>
        public decimal? Dia10Fen { get; set; }
        /// <summary>
        /// 20 分钻加价率
        /// </summary>
        public decimal? Dia20Fen { get; set; }
        /// <summary>
        /// 30 分钻加价率
        /// </summary>
        public decimal? Dia30Fen { get; set; }
        /// <summary>
        /// 40 分钻加价率
        /// </summary>
        public decimal? Dia40Fen { get; set; }
        /// <summary>
        /// 50 分钻加价率
        /// </summary>
        public decimal? Dia50Fen { get; set; }
        /// <summary>
        /// 60 分钻加价率
        /// </summary>
        public decimal? Dia60Fen { get; set; }
        /// <summary>
        /// 70 分钻加价率
        /// </summary>
        public decimal? Dia70Fen { get; set; }
        /// <summary>
        /// 80 分钻加价率
        /// </summary>
        public decimal? Dia80Fen { get; set; }
        /// <summary>
        /// 90 分钻加价率
        /// </summary>
        public decimal? Dia90Fen { get; set; }
        /// <summary>
        /// 1 克拉加价率
        /// </summary>
        public decimal? Dia100Fen { get; set; }
        /// <summary>
        /// 1.1 克拉加价率
        /// </summary>
        public decimal? Dia110Fen { get; set; }
        /// <summary>
        /// 1.2 克拉加价率
        /// </summary>
        public decimal? Dia120Fen { get; set; }
        /// <summary>
        /// 1.3 克拉加价率
        /// </summary>
        public decimal? Dia130Fen { get; set; }
        /// <summary>
        /// 1.4 克拉加价率
        /// </summary>
        public decimal? Dia140Fen { get; set; }
        /// <summary>
        /// 1.5 克拉加价率
        /// </summary>
        public decimal? Dia150Fen { get; set; }
        /// <summary>
        /// 2 克拉加价率
        /// </summary>
        public decimal? Dia200Fen { get; set; }
        /// <summary>
        /// 2.5 克拉加价率
        /// </summary>
        public decimal? Dia250Fen { get; set; }
        /// <summary>
        /// 3 克拉加价率
        /// </summary>
        public decimal? Dia300Fen { get; set; }
        /// <summary>
        /// 4 克拉加价率
        /// </summary>
        public decimal? Dia400Fen { get; set; }
        /// <summary>
        /// 5 克拉加价率
        /// </summary>
        public decimal? Dia500Fen { get; set; }
        /// <summary>
        /// 10 克拉加价率
        /// </summary>
        public decimal? Dia1000Fen { get; set; }
        /// <summary>
        /// 戒托加价率
        /// </summary>
        public decimal? Ring { get; set; }
        /// <summary>
        /// 现货加价率
        /// </summary>
        public decimal? Stock { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// 创建用户主键
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 创建用户
        /// </summary>
        public string CreateUserName { get; set; }
        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// 修改用户主键
        /// </summary>
        public string ModifyUserId { get; set; }
        /// <summary>
        /// 修改用户
        /// </summary>
        public string ModifyUserName { get; set; }
    }
}
