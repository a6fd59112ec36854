namespace ObmeVex.Application.IService.SystemManage
{
    /// <summary>
    /// 单据编码规则
    /// </summary>
    public interface ICodeRuleService
    {
        /// <summary>
        /// 取下一个编号（每个功能模块一个流水号）
        /// </summary>
        /// <param name="userId">用户主键</param>
        /// <param name="moduleId">功能模块主键</param>
        /// <param name="enCode">编码前缀，可空</param>
        string SetBillCode(string userId, string moduleId, string enCode = "");
    }
}
