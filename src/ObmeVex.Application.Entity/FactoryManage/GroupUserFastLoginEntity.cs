using System;

namespace ObmeVex.Application.Entity.FactoryManage
{
    /// <summary>
    /// 快捷登录组视图
    /// </summary>
    public class GroupUserFastLoginEntity
    {
        /// <summary>
        /// 组主键（组名）
        /// </summary>
        public string KeyValue { get; set; }
        /// <summary>
        /// 组名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 组内登录名（逗号分隔）
        /// </summary>
        public string UserNames { get; set; }
        /// <summary>
        /// 组内工厂（逗号分隔）
        /// </summary>
        public string FactoryNames { get; set; }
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
    }
}
