using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.SystemManage
{
    /// <summary>
    /// 系统用户组的默认权限
    /// </summary>
    [Table("Base_GroupDefaultNavigation")]
    public class GroupDefaultNavigationEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Key]
        public string GroupDefaultNavigationId { get; set; }
        /// <summary>
        /// 系统组
        /// </summary>
        public string SysGroupId { get; set; }
        /// <summary>
        /// 导航
        /// </summary>
        public string NavigationId { get; set; }
        /// <summary>
        /// 操作
        /// </summary>
        public string ActionType { get; set; }
    }
}
