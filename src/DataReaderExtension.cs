/*
 * Reads a named column of the current row as T, yielding default(T) when the value is DBNull or
 * the reader has no column by that name.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace Bravenor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    public static class DataReaderExtension
    {
        public static T GetDataValue<T>(this IDataReader dataReader, string columnName)
        {
            try
            {
                var ordinal = dataReader.GetOrdinal(columnName);
                if (!dataReader.IsDBNull(ordinal))
                {
                    // A stored type other than T throws InvalidCastException here, and the catch
                    // does not handle it.
                    return (T)dataReader[ordinal];
                }
            }
            catch (IndexOutOfRangeException)
            {
            }

            return default(T);
        }
    }
}
