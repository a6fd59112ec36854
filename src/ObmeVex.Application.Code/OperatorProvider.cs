/*
 * Keeps the logged-in operator per asynchronous call flow through one shared instance, so Current
 * returns what AddCurrent stored earlier in the same flow, or null if nothing was stored.
 */
using System.Threading;

namespace ObmeVex.Application.Code
{
    /// <summary>
    /// 当前操作用户的登入与读取（按调用流保存，由前端在登录后写入；并发的请求各有各的操作员）
    /// </summary>
    public class OperatorProvider
    {
        private static readonly OperatorProvider provider = new OperatorProvider();
        private readonly AsyncLocal<Operator> current = new AsyncLocal<Operator>();

        public static OperatorProvider Provider
        {
            get { return provider; }
        }
        /// <summary>
        /// 当前用户；无人登录时为 null
        /// </summary>
        public Operator Current()
        {
            return current.Value;
        }
        /// <summary>
        /// 登入
        /// </summary>
        public void AddCurrent(Operator user)
        {
            // A value set inside an awaited async method does not flow back to its caller after it
            // returns.
            current.Value = user;
        }
    }
}
