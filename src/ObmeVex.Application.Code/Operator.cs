namespace ObmeVex.Application.Code
{
    /// <summary>
    /// 当前操作用户
    /// </summary>
    public class Operator
    {
        /// <summary>
        /// 用户主键
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName { get; set; }
    }
}
