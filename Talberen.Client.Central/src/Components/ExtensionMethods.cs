using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// This class contains extension methods
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// This method converts collecios to Datatable
        /// </summary>
        /// <typeparam name="T">Type of object</typeparam>
        /// <param name="items">Collections that need to convert to Datatable</param>
        /// <returns>Datatable </returns>
        public static DataTable ToDataTable<T>(this IEnumerable<T> items)
        {
            // Builds one column per public instance property of T and one row per item. An empty
            // sequence gives a table with columns and no rows. A property of a Nullable<> type
            // makes Columns.Add throw, since DataColumn does not accept nullable types.
            var tb = new DataTable(typeof(T).Name);

            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var prop in props)
            {
                tb.Columns.Add(prop.Name, prop.PropertyType);
            }

            foreach (var item in items)
            {
                var values = new object[props.Length];
                for (var i = 0; i < props.Length; i++)
                {
                    values[i] = props[i].GetValue(item, null);
                }

                tb.Rows.Add(values);
            }

            return tb;
        }
    }
}
