/*
 * Maps each row of a DbDataReader to a new T by column name. First it builds a case-insensitive
 * table of T's members: writable public instance properties that are not indexers, then public
 * instance fields. Next it binds each column ordinal to one member, before any row is read. Each
 * row then gets a fresh T, and only the bound columns are read, converted by ConvertTo and
 * assigned. A null or DBNull value leaves the member at the value new T() gave it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Reflection;

namespace ObmeVex.Data.Repository
{
    /// <summary>
    /// 原生 SQL 结果按列名（不分大小写）映射到类：多余列忽略，缺列留默认，同名列取第一个，值按属性类型转换
    /// </summary>
    internal static class RowMapper
    {
        public static List<T> Map<T>(DbDataReader reader) where T : class, new()
        {
            // Properties are entered before fields, so a field whose name matches a property's,
            // ignoring case, is never mapped.
            var members = new Dictionary<string, MemberInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.CanWrite && property.GetIndexParameters().Length == 0 && !members.ContainsKey(property.Name))
                    members[property.Name] = property;
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (!members.ContainsKey(field.Name))
                    members[field.Name] = field;
            // Binding ordinals once means the per-row loop does no name lookups. Columns with no
            // matching member are simply absent from this map.
            var columns = new Dictionary<int, MemberInfo>();
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                MemberInfo member;
                // seen.Add runs for every column, even one with no member. With columns "Name"
                // then "NAME", only the first ordinal is bound and the second is skipped.
                if (seen.Add(reader.GetName(i)) && members.TryGetValue(reader.GetName(i), out member))
                    columns[i] = member;
            }
            var list = new List<T>();
            while (reader.Read())
            {
                var row = new T();
                foreach (KeyValuePair<int, MemberInfo> column in columns)
                {
                    object value = reader.GetValue(column.Key);
                    // Skipping keeps the default from new T(), so an int? member stays null and an
                    // int member stays 0.
                    if (value == null || value == DBNull.Value)
                        continue;
                    var property = column.Value as PropertyInfo;
                    Type type = property != null ? property.PropertyType : ((FieldInfo)column.Value).FieldType;
                    // Nullable types are unwrapped before converting. An int? member receives a
                    // converted int, which SetValue then stores in the nullable member.
                    object converted = ConvertTo(value, Nullable.GetUnderlyingType(type) ?? type);
                    if (property != null)
                        property.SetValue(row, converted);
                    else
                        ((FieldInfo)column.Value).SetValue(row, converted);
                }
                list.Add(row);
            }
            return list;
        }
        private static object ConvertTo(object value, Type type)
        {
            // A value already of the target type, such as a long read into a long member, is
            // returned unchanged.
            if (type.IsInstanceOfType(value))
                return value;
            if (type == typeof(string))
            {
                if (value is DateTime)
                {
                    var date = (DateTime)value;
                    // A DateTime whose time is exactly midnight becomes only "yyyy-MM-dd". Any
                    // other time gets " HH:mm:ss" appended, so fractions of a second are dropped.
                    return date.TimeOfDay == TimeSpan.Zero ? date.ToString("yyyy-MM-dd") : date.ToString("yyyy-MM-dd HH:mm:ss");
                }
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (type.IsEnum)
                return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
            if (type == typeof(Guid))
                return Guid.Parse(Convert.ToString(value, CultureInfo.InvariantCulture));
            // Anything else uses Convert.ChangeType with invariant culture, which throws when it
            // cannot convert. Decimal to int rounds to even, so 2.5 becomes 2 and 3.7 becomes 4.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
