/*
 * Builds the call to GetStandardItemJobHistoryByStandardItemJobHistoryId, with the id as its
 * single Int32 input parameter.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardItemJobHistoryByStandardItemJobHistoryIdSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Int32 standardItemJobHistoryId)
        {
            var command = db.GetStoredProcCommand("GetStandardItemJobHistoryByStandardItemJobHistoryId");
            db.AddInParameter(command, "standardItemJobHistoryId", System.Data.DbType.Int32, standardItemJobHistoryId);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only standardItemJobHistoryId is known, and it maps to itself in lower camel case
            // rather than to a PascalCase property name as in StandardItemJobHistoryInsertFactory.
            // Any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "standardItemJobHistoryId":
                    return "standardItemJobHistoryId";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
