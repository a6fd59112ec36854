/*
 * Holds count summaries for assignment. ResGetCountAssignEntity nests an AssignChoose block with
 * order, quantity and two gold weight sums, and an AssignRetrieve block with bag and gold weight
 * sums.
 */
namespace ObmeVex.Application.WCF.Entity.Purchase
{
    public class AssignChoose
    {
        public int SumOrderNums { get; set; }
        public int SumQuantity { get; set; }
        public int SumGoldWeight { get; set; }
        public int SumGoldWeightB { get; set; }
    }
    public class AssignRetrieve
    {
        public int SumBagNums { get; set; }
        public int SumGoldWeight { get; set; }
    }
    public class ResGetCountAssignEntity
    {
        public static ResGetCountAssignEntity GetEntity()
        {
            return new ResGetCountAssignEntity { };
        }
        /// <summary>
        /// Both nested blocks are null until set, because GetEntity does not create them.
        /// </summary>
        public AssignChoose AssignChoose { get; set; }
        public AssignRetrieve AssignRetrieve { get; set; }
    }
}
