/*
 * Builds the DeleteStandardItemJobHistory call, with the row's id as its only Int32 input
 * parameter, for use through IDeleteFactory.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class StandardItemJobHistoryDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, Int32 standardItemJobHistoryId)
        {
            var command = db.GetStoredProcCommand("DeleteStandardItemJobHistory");
            db.AddInParameter(command, "standardItemJobHistoryId", System.Data.DbType.Int32, standardItemJobHistoryId);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The mapper knows only standardItemJobHistoryId, returned unchanged in lower camel
            // case like the by-id selection factory; every other name throws ArgumentException.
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
