using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs the database command for the DeleteUnit stored proc.
    /// </summary>
    internal sealed class UnitDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region Public methods

        /// <summary>
        /// Constructs the delete database command for the Unit business object.
        /// </summary>
        /// <param name="db">
        /// The <see cref="Database"/> instance that holds the <see cref="DbCommand"/> instance.
        /// </param>
        /// <param name="unitID">
        /// The Unit.unitID used to identify the row to delete.
        /// </param>
        /// <returns>
        /// A <see cref="DbCommand"/> instance.
        /// </returns>
        public DbCommand ConstructDeleteCommand(Database db, int unitID)
        {
            // The procedure name and the parameter name below must match the database definition
            // exactly, since the command is bound by name.
            const string DB_NAME = "DeleteUnit";
            DbCommand dbCommand = db.GetStoredProcCommand(DB_NAME);
                
            db.AddInParameter(dbCommand, "unitID", DbType.Int32, unitID);
                 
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
            // Any parameter name the delete procedure reports in a validation error must appear
            // here, or the error handler throws ArgumentException instead of a validation
            // exception.
            switch (dbParameter)
            {
                case "unitID":
                    // The returned name keeps the lower-case spelling of the parameter rather than
                    // the property name UnitID.
                    return "unitID";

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
