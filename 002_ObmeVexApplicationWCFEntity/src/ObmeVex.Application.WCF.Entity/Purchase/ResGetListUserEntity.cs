/*
 * Pairs a CustomerContactId with a Contact name, and GetEntity creates it empty.
 */
namespace ObmeVex.Application.WCF.Entity.Purchase
{
    public class ResGetListUserEntity
    {
        public static ResGetListUserEntity GetEntity()
        {
            return new ResGetListUserEntity { };
        }
        public string CustomerContactId { get; set; }
        public string Contact { get; set; }
    }
}
