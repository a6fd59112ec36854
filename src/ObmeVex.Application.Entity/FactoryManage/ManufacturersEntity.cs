using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.FactoryManage
{
    /// <summary>
    /// 工厂（供应商）
    /// </summary>
    [Table("Factory_Manufacturers")]
    public class ManufacturersEntity : BaseEntity
    {
        /// <summary>
        /// 工厂主键
        /// </summary>
        [Key]
        public string FactoryId { get; set; }
        /// <summary>
        /// 工厂编号
        /// </summary>
        public string EnCode { get; set; }
        /// <summary>
        /// 工厂名称
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 简称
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
        /// 类型
        /// </summary>
        public string CustTypeId { get; set; }
        /// <summary>
        /// 行业
        /// </summary>
        public string CustIndustryId { get; set; }
        /// <summary>
        /// 级别
        /// </summary>
        public string CustLevelId { get; set; }
        /// <summary>
        /// 程度
        /// </summary>
        public string CustDegreeId { get; set; }
        /// <summary>
        /// 开放的客户主键（逗号分隔，空为全部）
        /// </summary>
        public string OpenCustomers { get; set; }
        /// <summary>
        /// 排序码
        /// </summary>
        public int? SortCode { get; set; }
        /// <summary>
        /// 开放标记
        /// </summary>
        public int? OpenMark { get; set; }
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
