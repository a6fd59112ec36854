/*
 * Declares the product service that serves both factories and clients. On the factory side it
 * pages and counts products, reports low stock, and saves a product together with image and tag
 * album changes grouped by OperationType. On the client side, the GetCondition...ByClient methods
 * take a TempProduct set of the kind GetCommonData returns and derive filter options from it:
 * factories, gold types, categories and tags. Paging and counting for clients use the paired
 * GetPageListByClient and GetCountByClient methods and their Stock variants. A further group lists
 * deleted products page by page and removes their data.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Util.FlowWork;
using ObmeVex.Util.WebControl;
using ZBS.Aliyun;
using System.Collections.Generic;
using System.Data;

namespace ObmeVex.Application.IService.ProductManage
{
    /// <summary>
    /// 商品
    /// </summary>
    public interface IProductMainService
    {
        /// <summary>
        /// intSysMark is passed beside the factory request as an extra switch for the query.
        /// </summary>
        IEnumerable<ProductMainEntity> GetPageList(Pagination pagination, ReqFactoryGetProductListEntity data, int intSysMark);
        IEnumerable<ProductMainEntity> GetList(string queryJson);
        IEnumerable<ProductMainEntity> GetListByCondition(string FactoryId, string ChannelId, string GoldTypeItemId);
        IEnumerable<ResFactoryCountEntity> GetCountProduct(ReqFactoryCountEntity data);
        IEnumerable<ResFactoryGetListWarningStock> GetListWarningStock(Pagination pagination, ReqFactoryGetWarningStock data);
        IEnumerable<ResFactoryGetSumWarningStock> GetSumWarningStock(ReqFactoryGetWarningStock data);
        ProductMainEntity GetEntity(string keyValue);
        ProductMainEntity GetEntityByGoodsNo(string GoodsNo, string factoryId);
        void RemoveForm(string keyValue);
        void OffShelfProduct(string keyValue);
        void BatchProduct(List<ProductMainEntity> entityList);
        /// <summary>
        /// The image and tag album change sets default to null, so a caller can save product rows
        /// alone. Tag changes come as a list of dictionaries, each keyed by OperationType.
        /// </summary>
        void SaveForm(string keyValue, ReqFactoryProductEntity data, List<ProductMainEntity> entity, Dictionary<OperationType, List<ImageAlbumsEntity>> dicImageAlbumsEntityList = null, List<Dictionary<OperationType, List<TagAlbumsEntity>>> tagAlbumsEntityList = null);
        IEnumerable<TempProduct> GetCommonData(ReqClientGetProductListEntity data);
        IEnumerable<FactoryContactEntity> GetConditionFactoryByClient(ReqClientGetProductListEntity data, IEnumerable<TempProduct> commonList);
        IEnumerable<FactoryProductGoldTypeItemEntity> GetConditionGoldTypeItemByClient(ReqClientGetProductListEntity data, IEnumerable<TempProduct> commonList);
        IEnumerable<FactoryProductCategoryEntity> GetConditionCategoryByClient(ReqClientGetProductListEntity data, IEnumerable<TempProduct> commonList);
        IEnumerable<FlyFactoryProductTagEntity> GetConditionTagItemByClient(ReqClientGetProductListEntity data, IEnumerable<TempProduct> commonList);
        IEnumerable<ProductMainEntity> GetPageListByClient(Pagination pagination, ReqClientGetProductListEntity data);
        /// <summary>
        /// Takes the same request as GetPageListByClient, so a caller can get the total count that
        /// matches one page query.
        /// </summary>
        int GetCountByClient(ReqClientGetProductListEntity data);
        IEnumerable<TempStockInlay2> GetCommonDataInlay2(ReqClientGetProductListEntity data);
        IEnumerable<TempStockRing> GetCommonDataRing(ReqClientGetProductListEntity data);
        IEnumerable<ProductMainEntity> GetPageListByClientStock(Pagination pagination, ReqClientGetProductListEntity data);
        int GetCountByClientStock(ReqClientGetProductListEntity data);
        /// <summary>
        /// GetDeleteProductCount and GetDeleteProductList(Page) page through deleted products.
        /// GetDeleteProduct fetches one of them by id, and DeleteProductData takes its ids as a
        /// single string and reports success as a bool.
        /// </summary>
        int GetDeleteProductCount();
        List<ProductAllData> GetDeleteProductList(int Page);
        bool DeleteProductData(string ProductIds);
        ProductAllData GetDeleteProduct(string Id);
        /// <summary>
        /// Checks many barcodes against one factory in a single call and returns product and
        /// barcode pairs.
        /// </summary>
        IEnumerable<ProductAndBarcode> GetCheckBarcodes(string[] BarCodes, string FactoryId);
        IEnumerable<CategoryItem> GetConditionCategoryItemByClient(ReqClientGetProductListEntity data);
        IEnumerable<Classification> GetClassifications(ReqClientGetProductListEntity data);
    }
}
