using System;
using System.Data;
using System.Reflection;

namespace Lanvitec.Core.Helpers
{
    /// <summary>
    /// Builds DataTables from the properties of a type.
    /// </summary>
    public static class DataHelpers
    {
        /// <summary>
        /// Creates a table with a column per property, typed by the property; a Nullable property
        /// gets a column of its underlying type.
        /// </summary>
        public static DataTable CreateDataTable<T>(string tableName, PropertyInfo[] properties)
        {
            var table = new DataTable(tableName);
            foreach (var property in properties)
            {
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                table.Columns.Add(property.Name, type);
            }
            return table;
        }

        /// <summary>
        /// Fills the row from the property values of the item; a null value goes in as DBNull.
        /// </summary>
        public static DataRow FillDataRow<T>(DataRow row, T item, PropertyInfo[] properties)
        {
            foreach (var property in properties)
            {
                row[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
            }
            return row;
        }
    }
}
