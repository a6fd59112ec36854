/*
 * Holds the two subtotals filters nested in a stock list request.
 */
namespace ObmeVex.Application.WCF.Entity.Client
{
    public class ReqClientSubtotalsSearch
    {
        public string SubtotalsA { get; set; }
        public string SubtotalsB { get; set; }
    }
}
