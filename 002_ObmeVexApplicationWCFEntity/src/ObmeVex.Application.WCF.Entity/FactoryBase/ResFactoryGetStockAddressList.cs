/*
 * One row of the stock address list, with the same barcode and mark fields as the stock address
 * requests plus factory id and dates as strings.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    public class ResFactoryGetStockAddressList
    {
        public static ResFactoryGetStockAddressList GetEntity()
        {
            return new ResFactoryGetStockAddressList();
        }

        public string Barcode { get; set; }
        public string FactoryId { get; set; }
        public string AddressMark { get; set; }
        public string AddressAttachMark { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }
    }
}
