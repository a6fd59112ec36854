/*
 * Declares the staging store for imported product stock counts. It covers query, get, save and
 * remove for TemProductMainEntity rows, and Save, which takes a factory request to edit product
 * stock.
 */
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.ProductManage
{
    /// <summary>
    /// 导入的商品库存数（暂存）
    /// </summary>
    public interface ITemProductMainService
    {
        IEnumerable<TemProductMainEntity> GetPageList(Pagination pagination, string queryJson);
        IEnumerable<TemProductMainEntity> GetList(string queryJson);
        TemProductMainEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, TemProductMainEntity entity);
        void Save(ReqFactoryEditProductStockEntity data);
    }
}
