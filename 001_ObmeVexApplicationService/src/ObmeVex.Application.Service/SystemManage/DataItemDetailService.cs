/*
 * Returns the detail entries of one dictionary category, with filtering and sorting done in the
 * repository query.
 */
using ObmeVex.Application.Entity.SystemManage;
using ObmeVex.Data.Repository;
using System.Collections.Generic;
using System.Linq;

namespace ObmeVex.Application.Service.SystemManage
{
    /// <summary>
    /// 数据字典明细服务类
    /// </summary>
    public class DataItemDetailService : RepositoryFactory<DataItemDetailEntity>
    {
        /// <summary>
        /// 某分类下有效的明细，按排序码
        /// </summary>
        public IEnumerable<DataItemDetailEntity> GetList(string itemId)
        {
            // Rows with DeleteMark 1 or EnabledMark 0 are excluded. ToList runs the query
            // immediately, so callers get a materialized list ordered by SortCode.
            return this.BaseRepository().IQueryable(t => t.ItemId == itemId && t.DeleteMark != 1 && t.EnabledMark != 0).OrderBy(t => t.SortCode).ToList();
        }
    }
}
