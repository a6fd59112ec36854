using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 客户
    /// </summary>
    [Table("Client_Customer")]
    public class CustomerEntity : BaseEntity
    {
        /// <summary>
        /// 客户主键
        /// </summary>
        [Key]
        public string CustomerId { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        public string EnCode { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 客户简称
        /// </summary>
        public string ShortName { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 跟进人员
        /// </summary>
        public string TraceUserName { get; set; }
        /// <summary>
        /// 客户类型
        /// </summary>
        public string CustTypeId { get; set; }
        /// <summary>
        /// 上级客户主键链（逗号分隔）
        /// </summary>
        public string ClassList { get; set; }
        /// <summary>
        /// 上级客户主键
        /// </summary>
        public string ParentId { get; set; }
        /// <summary>
        /// 层级：1 A 客户，2 B 客户，3 C 客户
        /// </summary>
        public int? Layer { get; set; }
        /// <summary>
        /// 审核标记
        /// </summary>
        public int? CheckMark { get; set; }
        /// <summary>
        /// 配货标记
        /// </summary>
        public int? MatchMark { get; set; }
        /// <summary>
        /// 金标标记
        /// </summary>
        public int? GoldTagMark { get; set; }
        /// <summary>
        /// 证书标记
        /// </summary>
        public int? CertificateMark { get; set; }
        /// <summary>
        /// 刻字标记
        /// </summary>
        public int? LetteringMark { get; set; }
        /// <summary>
        /// 品牌主键
        /// </summary>
        public string BrandId { get; set; }
        /// <summary>
        /// 注册二维码地址
        /// </summary>
        public string RegUrl { get; set; }
        /// <summary>
        /// 钻石网站域名（逗号分隔）
        /// </summary>
        public string DiamondWebSite { get; set; }
        /// <summary>
        /// 商城网站域名（逗号分隔）
        /// </summary>
        public string ShopWebSite { get; set; }
        /// <summary>
        /// 省
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 市
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeleteMark { get; set; }
        /// <summary>
        /// 有效标记
        /// </summary>
        public int? EnabledMark { get; set; }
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
