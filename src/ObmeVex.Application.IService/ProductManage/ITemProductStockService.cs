/*
 * Declares the staging store for spot goods uploaded by suppliers. It covers query, get and remove
 * for TemProductStockEntity rows, saving one row or a list of them, and Save for a whole factory
 * stock request.
 */
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.ProductManage
{
    /// <summary>
    /// 供应商上传的现货（暂存）
    /// </summary>
    public interface ITemProductStockService
    {
        IEnumerable<TemProductStockEntity> GetPageList(Pagination pagination, string queryJson);
        IEnumerable<TemProductStockEntity> GetList(string queryJson);
        TemProductStockEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, TemProductStockEntity entity);
        void SaveForm(List<TemProductStockEntity> entityList);
        void Save(ReqFactoryStockEntity data);
    }
}
