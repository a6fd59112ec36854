using System;

namespace ObmeVex.Application.Entity.CommonManage
{
    /// <summary>
    /// 打印模板
    /// </summary>
    public class PrintTemplateEntity
    {
        /// <summary>
        /// 模板主键
        /// </summary>
        public string PrintTemplateId { get; set; }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 模板内容
        /// </summary>
        public string Content { get; set; }
    }
}
