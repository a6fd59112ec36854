using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 客户用户组权限
    /// </summary>
    [Table("Client_CustomerAuthorize")]
    public class CustomerAuthorizeEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Key]
        public string CustomerAuthorizeId { get; set; }
        /// <summary>
        /// 用户组主键
        /// </summary>
        public string GroupId { get; set; }
        /// <summary>
        /// 导航
        /// </summary>
        public string NavName { get; set; }
        /// <summary>
        /// 操作
        /// </summary>
        public string ActionType { get; set; }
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
