using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides the command need to retrieve data from the GetUserToPrinterByUserToPrinterID stored procedure.
    /// </summary>
    internal sealed class GetUserToPrinterByUserToPrinterIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<int> Members
        /// <summary>
        /// Constructs the database command object by provide a reference to a database and
        /// the instance of the object the command is selecting.
        /// </summary>
        /// <param name="db">The database wrapper the underlying calls through the Enterprise Library Data Access Block.</param>
        /// <param name="userToPrinterID">The id of the item that is being selected.</param>
        public DbCommand ConstructSelectCommand(Database db, int userToPrinterID)
        {
            const string DB_NAME = "GetUserToPrinterByUserToPrinterID";
            DbCommand dbCommand = db.GetStoredProcCommand(DB_NAME);
                
            // The parameter name must match the procedure's declaration, since binding is by name.
            db.AddInParameter(dbCommand, "userToPrinterID", DbType.Int32, userToPrinterID);

            return dbCommand;
        }

        /// <summary>
        /// Maps the database select command's parameters to their corresponding business entity properties.
        /// </summary>
        /// <param name="dbParameter">The database select command parameter name.</param>
        /// <returns>
        /// The business entity select parameter that corresponds to the database command parameter
        /// provided by the <paramref name="dbParameter"/> argument.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "userToPrinterID":
                    // The lower-case name is returned unchanged rather than mapped to the property
                    // UserToPrinterID.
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
