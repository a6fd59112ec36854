/*
 * Contract for the factories a brand works with. It covers paged and plain JSON queries, a joined
 * brand-and-factory page, single-row save and remove, and a whole-settings save.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 品牌合作工厂
    /// </summary>
    public interface IBrandFactoryContactService
    {
        IEnumerable<BrandFactoryContactEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// This returns BrandAndFactory rows, a different shape from the other queries.
        /// </summary>
        IEnumerable<BrandAndFactory> GetPageListBrandAndFactory(Pagination pagination, string queryJson);
        IEnumerable<BrandFactoryContactEntity> GetList(string queryJson);
        BrandFactoryContactEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, BrandFactoryContactEntity entity);
        /// <summary>
        /// keyValue is the second argument here, the reverse of SaveForm's order.
        /// </summary>
        void SaveBrandFactoryBase(ListBrandFactoryBase entitys, string keyValue);
    }
}
