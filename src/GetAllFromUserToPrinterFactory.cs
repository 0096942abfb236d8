/*
 * Turns the current row of a reader over the GetAllFromUserToPrinter results into a new
 * UserToPrinter. UserToPrinterRepository.GetAllFromUserToPrinter passes this factory to Find,
 * together with GetAllFromUserToPrinterSelectionFactory. Construct reads only the row at the
 * reader's current position and never advances the reader, so the caller moves it between calls.
 * Columns are looked up by name, so their order does not matter, but every named column must be
 * present.
 */
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Creates a UserToPrinter object from a record retruned from the GetAllFromUserToPrinter stored procedure.
    /// </summary>
    internal class GetAllFromUserToPrinterFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter>
    {

        #region IDomainObjectFactory<UserToPrinter> Members

        /// <summary>
        /// Creates a new UserToPrinter object from the current row in the  reader.
        /// </summary>
        /// <param name="reader">A reader opened against the GetAllFromUserToPrinter stored procedure.</param>
        public BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter Construct(IDataReader reader)
        {
		 
			// Each call builds a fresh object, so rows never share state. A property whose column
			// is NULL keeps whatever value the UserToPrinter constructor gives it.
			BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter item = new BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter();
			
            // GetOrdinal throws when the result set has no column of that name, so renaming a
            // column in the procedure breaks this method rather than leaving a property unset.
            int activeFieldIndex = reader.GetOrdinal("Active");
            // Every column is guarded this way because GetBoolean, GetString and the other typed
            // getters throw when the value is NULL.
            if (!reader.IsDBNull(activeFieldIndex))
                 item.Active = reader.GetBoolean(activeFieldIndex);
             
            int createdByFieldIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByFieldIndex))
                 item.CreatedBy = reader.GetString(createdByFieldIndex);
             
            int createdOnFieldIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnFieldIndex))
                 item.CreatedOn = reader.GetDateTime(createdOnFieldIndex);
             
            int lastUpdatedByFieldIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByFieldIndex))
                 item.LastUpdatedBy = reader.GetString(lastUpdatedByFieldIndex);
             
            int lastUpdatedOnFieldIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnFieldIndex))
                 item.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnFieldIndex);
             
            // GetInt32 throws InvalidCastException if the column comes back as another SQL type,
            // for example bigint.
            int locationIDFieldIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDFieldIndex))
                 item.LocationID = reader.GetInt32(locationIDFieldIndex);
             
            int printerIDFieldIndex = reader.GetOrdinal("PrinterID");
            if (!reader.IsDBNull(printerIDFieldIndex))
                 item.PrinterID = reader.GetInt32(printerIDFieldIndex);

            int userNameFieldIndex = reader.GetOrdinal("UserName");
            if (!reader.IsDBNull(userNameFieldIndex))
                 item.UserName = reader.GetString(userNameFieldIndex);
             
            int userToPrinterIDFieldIndex = reader.GetOrdinal("UserToPrinterID");
            if (!reader.IsDBNull(userToPrinterIDFieldIndex))
                 item.UserToPrinterID = reader.GetInt32(userToPrinterIDFieldIndex);

            return item;
        }

        #endregion

    }
}
