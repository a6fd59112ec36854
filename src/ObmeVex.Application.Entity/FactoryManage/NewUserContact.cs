using System;

namespace ObmeVex.Application.Entity.FactoryManage
{
    /// <summary>
    /// 工厂用户与工厂名称
    /// </summary>
    public class NewUserContact
    {
        /// <summary>
        /// 用户主键
        /// </summary>
        public string UserContactId { get; set; }
        /// <summary>
        /// 登录名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public int? Gender { get; set; }
        /// <summary>
        /// 工厂名称
        /// </summary>
        public string FullName { get; set; }
    }
}
