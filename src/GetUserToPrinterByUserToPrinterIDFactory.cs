/*
 * Turns the current row of a reader over the GetUserToPrinterByUserToPrinterID results into a new
 * UserToPrinter. UserToPrinterRepository.GetUserToPrinterByUserToPrinterID passes this factory to
 * FindOne, with a selection factory that sets the single userToPrinterID parameter. It reads the
 * same nine columns, under the same names, as GetAllFromUserToPrinterFactory, so keep the two in
 * step when the entity's columns change. Construct reads only the current row and does not advance
 * the reader.
 */
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Creates a UserToPrinter object from a record retruned from the
    /// GetUserToPrinterByUserToPrinterID stored procedure.
    /// </summary>
    internal sealed class GetUserToPrinterByUserToPrinterIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter>
    {

        #region IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter> Members

        /// <summary>
        /// Creates a new UserToPrinter object from the current row in the  reader.
        /// </summary>
        /// <param name="reader">
        /// A reader opened against the GetUserToPrinterByUserToPrinterID stored procedure.
        /// </param>
        public BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter Construct(IDataReader reader)
        {
		 
			// Each call builds a new object. A NULL column leaves the constructor's value in
			// place.
			BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter item = new BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter();

            // GetOrdinal throws if the column is missing, so a result set without Active fails the
            // whole read instead of skipping that property.
            int activeFieldIndex = reader.GetOrdinal("Active");
            // The IsDBNull test must come before each typed getter, since GetBoolean, GetString,
            // GetDateTime and GetInt32 throw on a NULL value.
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
             
            int locationIDFieldIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDFieldIndex))
                 item.LocationID = reader.GetInt32(locationIDFieldIndex);
             
            int printerIDFieldIndex = reader.GetOrdinal("PrinterID");
            if (!reader.IsDBNull(printerIDFieldIndex))
                 item.PrinterID = reader.GetInt32(printerIDFieldIndex);
             
            int userNameFieldIndex = reader.GetOrdinal("UserName");
            if (!reader.IsDBNull(userNameFieldIndex))
                 item.UserName = reader.GetString(userNameFieldIndex);
             
            // UserToPrinterID is the key the row was fetched by, yet it is still read from the row
            // and still skipped when NULL.
            int userToPrinterIDFieldIndex = reader.GetOrdinal("UserToPrinterID");
            if (!reader.IsDBNull(userToPrinterIDFieldIndex))
                 item.UserToPrinterID = reader.GetInt32(userToPrinterIDFieldIndex);

            return item;
        }

        #endregion

    }
}
