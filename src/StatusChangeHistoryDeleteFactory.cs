using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command that deletes one StatusChangeHistory row by identifier.
    /// </summary>
    internal sealed class StatusChangeHistoryDeleteFactory : IDeleteFactory<int>,
        IDbToBusinessEntityNameMapper
    {
        
        public StatusChangeHistoryDeleteFactory()
        {
        }
        /// <summary>
        /// Construct the delete stored procedure command to delete a specified object in the StatusChangeHistory table.
        /// </summary>
        /// <param name="db">The database object we are talking to.</param>
        /// <param name="StatusChangeHistoryID">The identifier of the StatusChangeHistory to delete.</param>
        public DbCommand ConstructDeleteCommand(Database db, int StatusChangeHistoryID)
        {
            
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteStatusChangeHistory");

            // The identifier parameter begins with an upper-case letter, the same as the lookup
            // factory, and must match the procedure's parameter.
            db.AddInParameter(dbCommand, "StatusChangeHistoryID", DbType.Int32, StatusChangeHistoryID);

            return dbCommand;
        }

        /// <summary>
        /// Map Database Parameter fields to Business Entity fields.
        /// </summary>
        /// <param name="dbParameter">Parameter field in database.</param>
        /// <returns>Returns the corresponding field from the BusinessEntity.StatusChangeHistory  class.</returns>
        /// <exception cref="ArgumentException">Raised in the case that an invalid database parameter was provided.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only the exact name added above maps; any other name throws ArgumentException.
                case "StatusChangeHistoryID":
                    return "StatusChangeHistoryID";
                default:
                    throw new ArgumentException(
                        string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
