/*
 * Turns a sequence of objects into a DataTable with one column per property of the declared type T
 * and one row per item, in the sequence's order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Bravenor.LIMS.DAL.DataAccess.Generic
{
    public static class BulkUploadToSqlHelper
    {
        public static DataTable ToDataTable<T>(this IEnumerable<T> data)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
            {
                // DataColumn does not accept a Nullable type, so an int? property becomes an int
                // column.
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ??
                    prop.PropertyType);
            }
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                {
                    // Null property values are stored as DBNull, which the typed columns accept.
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
