/*
 * Declares the staging store for loose diamonds uploaded by suppliers. It covers query, get, save
 * and remove for single TemDiamondEntity rows, and Save, which takes a whole factory upload
 * request.
 */
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.ProductManage
{
    /// <summary>
    /// 供应商上传的裸钻（暂存）
    /// </summary>
    public interface ITemDiamondService
    {
        IEnumerable<TemDiamondEntity> GetPageList(Pagination pagination, string queryJson);
        IEnumerable<TemDiamondEntity> GetList(string queryJson);
        TemDiamondEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, TemDiamondEntity entity);
        void Save(ReqFactoryDiamondEntity data);
    }
}
