/*
 * Builds the command that fetches a single object data history entry by ID, and maps that
 * procedure's one parameter name back to the entity property.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    internal sealed class GetObjectDataHistoryByObjectDataHistoryIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper {

        public DbCommand ConstructSelectCommand(Database db, long ObjectDataHistoryID) {
            DbCommand command = db.GetStoredProcCommand("GetObjectDataHistoryByObjectDataHistoryID");

            // The long ID goes in as Int64, so IDs beyond the Int32 range are passed intact.
            db.AddInParameter(command, "ObjectDataHistoryID", DbType.Int64, ObjectDataHistoryID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            switch (dbParameter) {
                // Only the exact name ObjectDataHistoryID is recognised; every other name throws
                // ArgumentException.
                case "ObjectDataHistoryID":
                    return "ObjectDataHistoryID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
