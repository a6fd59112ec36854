using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 客户用户组
    /// </summary>
    [Table("Client_CustomerGroup")]
    public class CustomerGroupEntity : BaseEntity
    {
        /// <summary>
        /// 用户组主键
        /// </summary>
        [Key]
        public string GroupId { get; set; }
        /// <summary>
        /// 客户主键
        /// </summary>
        public string CustomerId { get; set; }
        /// <summary>
        /// 用户组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 系统组（数据字典值）
        /// </summary>
        public string SysGroupId { get; set; }
        /// <summary>
        /// 系统组标记
        /// </summary>
        public int? IsSys { get; set; }
        /// <summary>
        /// 层级
        /// </summary>
        public int? Layer { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeleteMark { get; set; }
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
