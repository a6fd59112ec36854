/*
 * Holds a per-factory count row for retrieval: the factory id and name, a decimal bag quantity sum
 * and an int bag gold weight sum.
 */
namespace ObmeVex.Application.WCF.Entity.Purchase
{
    public class ResGetCountRetrieveEntity
    {
        public static ResGetCountRetrieveEntity GetEntity()
        {
            return new ResGetCountRetrieveEntity { };
        }
        public string FactoryId { get; set; }
        public string FactoryName { get; set; }
        public decimal SumBagQuantity { get; set; }
        public int SumBagGoldWeight { get; set; }
    }
}
