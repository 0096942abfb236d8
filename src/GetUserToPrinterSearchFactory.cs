/*
 * Builds a UserToPrinter from the current row of a search result by reading each column by name
 * into the property of the same name. Construct is called once per row by the code that owns the
 * reader. Every column, the UserToPrinterID key included, is guarded by IsDBNull, so a NULL leaves
 * that property as the new object set it.
 */
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetUserToPrinterSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter>
    {
        public UserToPrinter Construct(IDataReader reader)
        {
            UserToPrinter userToPrinter = new UserToPrinter();
 
            // Column order is free because lookups go by name, but all nine names must exist in
            // the result set or GetOrdinal throws.
            int ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                userToPrinter.Active = reader.GetBoolean(ordinal);
            }
 
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                userToPrinter.CreatedBy = reader.GetString(ordinal);
            }
 
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                userToPrinter.CreatedOn = reader.GetDateTime(ordinal);
            }
 
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                userToPrinter.LastUpdatedBy = reader.GetString(ordinal);
            }
 
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                userToPrinter.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
 
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                // LocationID, PrinterID and UserToPrinterID use GetInt32, so those columns must be
                // 32-bit integers; the typed getters do not widen or narrow.
                userToPrinter.LocationID = reader.GetInt32(ordinal);
            }
 
            ordinal = reader.GetOrdinal("PrinterID");
            if (!reader.IsDBNull(ordinal))
            {
                userToPrinter.PrinterID = reader.GetInt32(ordinal);
            }
 
            ordinal = reader.GetOrdinal("UserName");
            if (!reader.IsDBNull(ordinal))
            {
                userToPrinter.UserName = reader.GetString(ordinal);
            }
 
            ordinal = reader.GetOrdinal("UserToPrinterID");
            if (!reader.IsDBNull(ordinal))
            {
                userToPrinter.UserToPrinterID = reader.GetInt32(ordinal);
            }
 
            return userToPrinter;
        }
    }
} 
