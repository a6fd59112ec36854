/*
 * Holds a per-factory count row for choosing: factory id and name, order count, a decimal quantity
 * sum and two int gold weight sums.
 */
namespace ObmeVex.Application.WCF.Entity.Purchase
{
    public class ResGetCountChooseEntity
    {
        public static ResGetCountChooseEntity GetEntity()
        {
            return new ResGetCountChooseEntity { };
        }
        public string FactoryId { get; set; }
        public string FactoryName { get; set; }
        public int OrderNum { get; set; }
        public decimal SumQuantity { get; set; }
        public int SumGoldWeight { get; set; }
        public int SumGoldWeightB { get; set; }
    }
}
