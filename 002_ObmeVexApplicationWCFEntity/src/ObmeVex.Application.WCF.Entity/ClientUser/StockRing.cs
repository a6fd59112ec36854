/*
 * Holds four string filters for a stock ring search, one per list in StockRingList.
 */
namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    public class StockRing
    {
        public string StockGoldTypeItem { get; set; }
        public string StockCategory { get; set; }
        public string StockSize { get; set; }
        public string StockMainStoneSize { get; set; }
    }
}
