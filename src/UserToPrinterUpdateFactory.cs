using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs the database command for the UpdateUserToPrinter stored proc.
    /// </summary>
    internal class UserToPrinterUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter>
    {

        #region Public methods

        /// <summary>
        /// Constructs the update database command for the UserToPrinter business object.
        /// </summary>
        /// <param name="db">
        /// The <see cref="Database"/> instance that holds the <see cref="DbCommand"/> instance.
        /// </param>
        /// <param name="userToPrinter">
        /// The UserToPrinter object to update.
        /// </param>
        /// <returns>
        /// A <see cref="DbCommand"/> instance.
        /// </returns>
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter userToPrinter)
		{
            // Same parameter set as insert, except userToPrinterID is an input that selects the
            // row.
            const string DB_NAME = "UpdateUserToPrinter";
            DbCommand dbCommand = db.GetStoredProcCommand(DB_NAME);

             
            if (userToPrinter.Active == null)
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "active", DbType.Boolean, userToPrinter.Active);
             
            if (userToPrinter.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, userToPrinter.CreatedBy);
             
            if (userToPrinter.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, userToPrinter.CreatedOn);
             
            if (userToPrinter.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, userToPrinter.LastUpdatedBy);
             
            if (userToPrinter.LastUpdatedOn == null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, userToPrinter.LastUpdatedOn);
             
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, userToPrinter.LocationID);
                 
            db.AddInParameter(dbCommand, "printerID", DbType.Int32, userToPrinter.PrinterID);

             
            if (userToPrinter.UserName == null)
                db.AddInParameter(dbCommand, "userName", DbType.String);
            else
                db.AddInParameter(dbCommand, "userName", DbType.String, userToPrinter.UserName);
             
            // This key is also mapped below, so the procedure may report validation errors against
            // it.
            db.AddInParameter(dbCommand, "userToPrinterID", DbType.Int32, userToPrinter.UserToPrinterID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database update parameters to their corresponding business entity properties.
        /// </summary>
        /// <param name="dbParameter">
        /// The database update parameter to map to its corresponding business entity property.
        /// </param>
        /// <returns>
        /// The business entity property that corresponds to the database update parameter
        /// provided by the <paramref name="dbParameter"/> argument.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case must match the parameter name the procedure writes before the colon in its
            // error text.
            switch (dbParameter)
            {
                case "active":
                    return "Active";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "locationID":
                    return "LocationID";

                case "printerID":
                    return "PrinterID";

                case "userName":
                    return "UserName";

                case "userToPrinterID":
                    return "UserToPrinterID";

                default:
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            Generic.GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }

        #endregion
    }
}
