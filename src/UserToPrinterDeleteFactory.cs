using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs the database command for the DeleteUserToPrinter stored proc.
    /// </summary>
    internal sealed class UserToPrinterDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region Public methods

        /// <summary>
        /// Constructs the delete database command for the UserToPrinter business object.
        /// </summary>
        /// <param name="db">
        /// The <see cref="Database"/> instance that holds the <see cref="DbCommand"/> instance.
        /// </param>
        /// <param name="userToPrinterID">
        /// The UserToPrinter.userToPrinterID used to identify the row to delete.
        /// </param>
        /// <returns>
        /// A <see cref="DbCommand"/> instance.
        /// </returns>
        public DbCommand ConstructDeleteCommand(Database db, int userToPrinterID)
        {
            const string DB_NAME = "DeleteUserToPrinter";
            DbCommand dbCommand = db.GetStoredProcCommand(DB_NAME);
                
            // The single key parameter is all the procedure receives; the rest of the row is not
            // checked here.
            db.AddInParameter(dbCommand, "userToPrinterID", DbType.Int32, userToPrinterID);
                 
            return dbCommand;
        }

        /// <summary>
        /// Maps the database delete parameters to their corresponding business entity delete parameters.
        /// </summary>
        /// <param name="dbParameter">
        /// The database delete parameter to map to its corresponding business entity delete parameter.
        /// </param>
        /// <returns>
        /// The business entity delete parameter that corresponds to the database delete parameter
        /// provided by the <paramref name="dbParameter"/> argument.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "userToPrinterID":
                    // Only this name can be reported by a delete validation error without
                    // triggering ArgumentException.
                    return "userToPrinterID";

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
