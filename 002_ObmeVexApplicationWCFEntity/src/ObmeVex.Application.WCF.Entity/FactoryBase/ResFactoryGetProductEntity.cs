/*
 * Response that wraps one getproduct value.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    public class ResFactoryGetProductEntity
    {
        /// <summary>
        /// Leaves product null until assigned.
        /// </summary>
        public static ResFactoryGetProductEntity GetEntity()
        {
            return new ResFactoryGetProductEntity();
        }

        public getproduct product { get; set; }
    }
}
