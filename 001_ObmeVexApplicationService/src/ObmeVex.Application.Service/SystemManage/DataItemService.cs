/*
 * Finds one dictionary category by its item code, skipping rows marked deleted.
 */
using ObmeVex.Application.Entity.SystemManage;
using ObmeVex.Data.Repository;

namespace ObmeVex.Application.Service.SystemManage
{
    /// <summary>
    /// 数据字典分类服务类
    /// </summary>
    public class DataItemService : RepositoryFactory<DataItemEntity>
    {
        /// <summary>
        /// 按分类编码取分类，无则为 null
        /// </summary>
        public DataItemEntity GetEntityByCode(string enCode)
        {
            // Only DeleteMark is checked, so a category is returned whatever its enabled state.
            // This differs from DataItemDetailService.GetList, which also filters on EnabledMark.
            return this.BaseRepository().FindEntity(t => t.ItemCode == enCode && t.DeleteMark != 1);
        }
    }
}
