/*
 * Fills key and audit fields on entities by reflection, so a subclass gets them just by declaring
 * properties with matching names. Create sets a new Guid key, the Create* stamps, and defaults for
 * DeleteMark and EnabledMark. Modify sets the given key and the Modify* stamps. Both read the
 * current operator from OperatorProvider, so the user fields are filled only when an operator has
 * been registered.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace ObmeVex.Application.Code
{
    /// <summary>
    /// 实体基类：新增与修改时写主键和创建、修改印记
    /// </summary>
    public abstract class BaseEntity
    {
        /// <summary>
        /// 新增调用：新主键、创建日期与创建人；未给的删除标记记 0、有效标记记 1
        /// </summary>
        public virtual void Create()
        {
            // Only string keys get a new Guid. Keys of other types are left unchanged.
            PropertyInfo key = KeyProperty();
            if (key != null && key.PropertyType == typeof(string))
                key.SetValue(this, Guid.NewGuid().ToString());
            Stamp("Create");
            // SetIfNull writes only over null. A nullable DeleteMark that is null becomes 0, while
            // an explicit value is kept. A non-nullable int is never null, so it keeps whatever it
            // holds.
            SetIfNull("DeleteMark", 0);
            SetIfNull("EnabledMark", 1);
        }
        /// <summary>
        /// 编辑调用：主键、修改日期与修改人
        /// </summary>
        public virtual void Modify(string keyValue)
        {
            PropertyInfo key = KeyProperty();
            // The key is written whatever its type, so keyValue must be assignable to it. A string
            // sent to an int key makes SetValue throw.
            if (key != null)
                key.SetValue(this, keyValue);
            Stamp("Modify");
        }
        private PropertyInfo KeyProperty()
        {
            // With several [Key] properties, the first one returned by GetProperties wins, and
            // .NET does not guarantee that order.
            return GetType().GetProperties().FirstOrDefault(p => p.IsDefined(typeof(KeyAttribute)));
        }
        private void Stamp(string prefix)
        {
            Operator user = OperatorProvider.Provider.Current();
            // The date is always stamped. The user id and name are stamped only when an operator
            // is current, so without a login CreateUserId keeps its prior value.
            SetIfExists(prefix + "Date", DateTime.Now);
            if (user != null)
            {
                SetIfExists(prefix + "UserId", user.UserId);
                SetIfExists(prefix + "UserName", user.UserName);
            }
        }
        private void SetIfNull(string name, object value)
        {
            PropertyInfo property = GetType().GetProperty(name);
            if (property != null && property.GetValue(this) == null)
                property.SetValue(this, value);
        }
        private void SetIfExists(string name, object value)
        {
            PropertyInfo property = GetType().GetProperty(name);
            // A missing or read-only property is skipped silently, with no error.
            if (property != null && property.CanWrite)
                property.SetValue(this, value);
        }
    }
}
