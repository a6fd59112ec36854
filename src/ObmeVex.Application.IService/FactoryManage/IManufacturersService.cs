/*
 * Contract for factories. It covers paging with an optional JSON filter, listing, and lookup. It
 * has save and remove, both of which also affect the factory's login user, plus two state
 * switches. It also serves the upload-statistics and review queries, with their gold-type,
 * category and factory options.
 */
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.FactoryManage
{
    /// <summary>
    /// 工厂
    /// </summary>
    public interface IManufacturersService
    {
        /// <summary>
        /// queryJson defaults to an empty string, so it may be omitted.
        /// </summary>
        IEnumerable<ManufacturersEntity> GetPageList(Pagination pagination, string queryJson = "");
        /// <summary>
        /// 有效的工厂
        /// </summary>
        IEnumerable<ManufacturersEntity> GetList(string queryJson);
        ManufacturersEntity GetEntity(string keyValue);
        /// <summary>
        /// 软删除工厂及其登录用户
        /// </summary>
        void RemoveForm(string keyValue);
        /// <summary>
        /// 保存工厂；新增时同时建系统登录用户
        /// </summary>
        void SaveForm(string keyValue, ManufacturersEntity entity);
        /// <summary>
        /// UpdateState and OpenOrCloseFactory have the same signature but are separate operations.
        /// </summary>
        void UpdateState(string keyValue, int State);
        void OpenOrCloseFactory(string keyValue, int State);
        /// <summary>
        /// 商品上传统计
        /// </summary>
        IEnumerable<StaGoods> GetStaGoods(Pagination pagination, string queryJson);
        /// <summary>
        /// 待审核商品
        /// </summary>
        IEnumerable<ExamineGoods> GetExamineGoods(Pagination pagination, string queryJson);
        /// <summary>
        /// These three take no arguments and return fixed option lists for the review screen.
        /// </summary>
        IEnumerable<GoldTypeItemEntity> GetExamineGoldType();
        IEnumerable<CategoryEntity> GetExamineCategory();
        IEnumerable<ManufacturersEntity> GetExamineFactory();
    }
}
