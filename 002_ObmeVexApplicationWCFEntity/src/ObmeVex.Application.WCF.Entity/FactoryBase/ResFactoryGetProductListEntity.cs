/*
 * One row of a factory product list: ids for factory, product, category, gold type and counter,
 * names and numbers, marks, weights and a day count.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    public class ResFactoryGetProductListEntity
    {
        public static ResFactoryGetProductListEntity GetEntity()
        {
            return new ResFactoryGetProductListEntity();
        }
        public string factoryId { get; set; }
        public string productId { get; set; }
        public string imgUrl { get; set; }
        public string categoryId { get; set; }
        public string goldTypeItemId { get; set; }
        public string goodsNo { get; set; }
        public string title { get; set; }
        /// <summary>
        /// The three marks are plain ints that default to 0.
        /// </summary>
        public int newMark { get; set; }
        public int fineMark { get; set; }
        public int specialMark { get; set; }
        public string createDate { get; set; }
        /// <summary>
        /// goldWeight, goldWeightB and downDay are nullable, so a row can leave them empty.
        /// </summary>
        public decimal? goldWeight { get; set; }
        public decimal? goldWeightB { get; set; }
        public int? downDay { get; set; }
        public string counterId { get; set; }
        public string zhaiYao { get; set; }
        public string internalGoodsNo { get; set; }
        public string internalNo { get; set; }
    }
}
