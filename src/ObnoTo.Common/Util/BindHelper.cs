/*
 * Reads a named public property from any object by reflection and yields null when the object, the
 * name or the property is missing.
 */
using System.Reflection;

namespace ObnoTo.Common.Util
{
    /// <summary>
    /// 数据绑定辅助类
    /// </summary>
    public static class BindHelper
    {
        /// <summary>
        /// 通过反射取对象的公共属性值
        /// </summary>
        /// <param name="obj">数据对象</param>
        /// <param name="propertyName">属性名称</param>
        /// <returns>属性值；对象为空、名称为空或无此属性时返回null</returns>
        public static object GetPropertyValue(object obj, string propertyName)
        {
            if (obj == null || string.IsNullOrEmpty(propertyName)) return null;

            // The lookup uses the runtime type and is case-sensitive, so "amount" would not match
            // Amount.
            PropertyInfo p = obj.GetType().GetProperty(propertyName);
            if (p == null) return null;

            // A null result can also mean that the property itself holds null.
            return p.GetValue(obj, null);
        }
    }
}
