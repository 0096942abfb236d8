using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the lookup of one StatusChangeHistory by its identifier.
    /// </summary>
    internal sealed class GetStatusChangeHistoryByStatusChangeHistoryIDSelectionFactory : ISelectionFactory<int>,
        IDbToBusinessEntityNameMapper
    {
        public GetStatusChangeHistoryByStatusChangeHistoryIDSelectionFactory()
        {
        }

        /// <summary>
        /// Construct the select stored procedure command to get a specified object from the StatusChangeHistory table.
        /// </summary>
        /// <param name="db">The database object we are talking to.</param>
        /// <param name="StatusChangeHistoryID">The identifier of the StatusChangeHistory to get.</param>
        public DbCommand ConstructSelectCommand(Database db, int StatusChangeHistoryID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStatusChangeHistoryByStatusChangeHistoryID");

            // This parameter name begins with an upper-case letter, unlike the search and insert
            // factories, and must match both the procedure and the mapper below.
            db.AddInParameter(dbCommand, "StatusChangeHistoryID", DbType.Int32, StatusChangeHistoryID);

            return dbCommand;
        }

        /// <summary>
        /// Map Database Parameter fields to Business Entity fields.
        /// </summary>
        /// <param name="dbParameter">Parameter field in database.</param>
        /// <returns>Returns the corresponding field from the BusinessEntity.StatusChangeHistory class.</returns>
        /// <exception cref="ArgumentException">Raised in the case that an invalid database parameter was provided.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only the exact name used in ConstructSelectCommand maps back; any other name
                // throws.
                case "StatusChangeHistoryID":
                    return "StatusChangeHistoryID";
                default:
                    throw new ArgumentException(
                        string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
