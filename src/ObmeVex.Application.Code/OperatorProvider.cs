namespace ObmeVex.Application.Code
{
    /// <summary>
    /// 当前操作用户的登入与读取（进程内保存，由前端在登录后写入）
    /// </summary>
    public class OperatorProvider
    {
        private static readonly OperatorProvider provider = new OperatorProvider();
        private Operator current;

        public static OperatorProvider Provider
        {
            get { return provider; }
        }
        /// <summary>
        /// 当前用户；无人登录时为 null
        /// </summary>
        public Operator Current()
        {
            return current;
        }
        /// <summary>
        /// 登入
        /// </summary>
        public void AddCurrent(Operator user)
        {
            current = user;
        }
    }
}
