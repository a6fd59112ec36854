/*
 * Declares the loose-diamond service used by both the factory side and the client side. It has the
 * usual query, get, save and remove set over DiamondEntity, a bulk save, a factory batch update,
 * and GetPageList overloads that return FlyDiamondEntity rows.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.ProductManage
{
    /// <summary>
    /// 裸钻
    /// </summary>
    public interface IDiamondService
    {
        IEnumerable<DiamondEntity> GetPageList(Pagination pagination, string queryJson);
        IEnumerable<DiamondEntity> GetList(string queryJson);
        DiamondEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, ObmeVex.Application.Entity.ProductManage.DiamondEntity entity);
        void Save(List<DiamondEntity> entityList);
        /// <summary>
        /// The factory and client overloads share a name and differ only in their request type, so
        /// the type of the argument picks the search.
        /// </summary>
        IEnumerable<FlyDiamondEntity> GetPageList(Pagination pagination, ReqFactoryGetListDiamondEntity data);
        void BatchUpdate(ReqFactoryEditListDiamondEntity data);
        IEnumerable<FlyDiamondEntity> GetPageList(Pagination pagination, ReqClientGetListDiamondEntity data);
    }
}
