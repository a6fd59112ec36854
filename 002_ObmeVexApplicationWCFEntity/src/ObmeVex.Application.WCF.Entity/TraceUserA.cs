namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// An id and name pair. TraceUserB has the same shape with B-named members.
    /// </summary>
    public class TraceUserA
    {
        /// <summary>
        /// 店员编号
        /// </summary>
        public string TraceUserAId { get; set; }

        /// <summary>
        /// 门店名
        /// </summary>
        public string TraceUserAName { get; set; }
    }
}
