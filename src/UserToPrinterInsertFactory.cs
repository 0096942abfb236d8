using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs the database command for the InsertUserToPrinter stored proc.
    /// </summary>
    internal sealed class UserToPrinterInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter>
    {

        #region Public methods

        /// <summary>
        /// Constructs the insert database command for the UserToPrinter business object.
        /// </summary>
        /// <param name="db">
        /// The <see cref="Database"/> instance that holds the <see cref="DbCommand"/> instance.
        /// </param>
        /// <param name="userToPrinter">
        /// The UserToPrinter object to insert.
        /// </param>
        /// <returns>
        /// A <see cref="DbCommand"/> instance.
        /// </returns>
        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter userToPrinter)
        {
            const string DB_NAME = "InsertUserToPrinter";
            DbCommand dbCommand = db.GetStoredProcCommand(DB_NAME);

             
            // Active is nullable for this entity and goes as NULL when unset, while LocationID and
            // PrinterID are always sent as given.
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
             
            // The database assigns the key through this output parameter, and SetNewID copies it
            // back.
            db.AddOutParameter(dbCommand, "userToPrinterID", DbType.Int32, userToPrinter.UserToPrinterID);

            return dbCommand;
        }
        #endregion

        #region IInsertFactory<UserToPrinter> Members

        /// <summary>
        /// Sets the userToPrinter's newly assigned id into the supplied item.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="command">The insert command.</param>
        /// <param name="userToPrinter">The specific item instance.</param>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter userToPrinter)
        {
            // Throws InvalidCastException if the procedure leaves the output parameter NULL.
            userToPrinter.UserToPrinterID = (int)db.GetParameterValue(command, "userToPrinterID");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database insert parameters to their corresponding business entity properties.
        /// </summary>
        /// <param name="dbParameter">
        /// The database insert parameter to map to its corresponding business entity property.
        /// </param>
        /// <returns>
        /// The business entity property that corresponds to the database insert parameter
        /// provided by the <paramref name="dbParameter"/> argument.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // userToPrinterID is not listed because insert callers do not supply it.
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
