namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// Has the same shape as TraceUserA. The two types are not related by inheritance.
    /// </summary>
    public class TraceUserB
    {
        /// <summary>
        /// 店员编号
        /// </summary>
        public string TraceUserBId { get; set; }

        /// <summary>
        /// 门店名
        /// </summary>
        public string TraceUserBName { get; set; }
    }
}
