using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 标签类型
    /// </summary>
    public class Tag
    {
        /// <summary>
        /// Each call returns a new instance. TagItem starts null, so assign a list before adding
        /// items.
        /// </summary>
        public static Tag GetEntity()
        {
            return new Tag();
        }
        /// <summary>
        /// 标签类型号
        /// </summary>
        public string TagId { get; set; }
        /// <summary>
        /// 标签类型名
        /// </summary>
        public string TagName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortCode { get; set; }

        /// <summary>
        /// 标签类型项列表
        /// </summary>
        public List<TagItem> TagItem { get; set; }
    }

    /// <summary>
    /// 标签类型
    /// </summary>
    public class tag{
        /// <summary>
        /// This is the camelCase shape of Tag. Each call returns a new instance, and tagItem starts
        /// null.
        /// </summary>
        public static tag GetEntity() {
            return new tag();
        }
        /// <summary>
        /// 标签类型号
        /// </summary>
        public string tagId { get; set; }
        /// <summary>
        /// 标签类型名
        /// </summary>
        public string tagName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int sortCode { get; set; }

        /// <summary>
        /// 标签类型项列表
        /// </summary>
        public List<tagItem> tagItem { get; set; }
    }
}
