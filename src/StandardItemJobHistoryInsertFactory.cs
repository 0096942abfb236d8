/*
 * Builds the InsertStandardItemJobHistory call from an entity and, after it runs, copies the
 * generated id back onto that entity. ConstructInsertCommand adds standardItemJobHistoryId as an
 * output parameter and the four data fields as inputs. SetNewID must then be called with the same
 * command once it has executed, since it reads that output parameter.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class StandardItemJobHistoryInsertFactory : IInsertFactory<StandardItemJobHistory>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructInsertCommand(Database db, StandardItemJobHistory standardItemJobHistory)
        {
            var command = db.GetStoredProcCommand("InsertStandardItemJobHistory");
            db.AddOutParameter(command, "standardItemJobHistoryId", System.Data.DbType.Int32, standardItemJobHistory.StandardItemJobHistoryId);
            db.AddInParameter(command, "jobId", System.Data.DbType.Int64, standardItemJobHistory.JobId);
            db.AddInParameter(command, "standardItemId", System.Data.DbType.Int32, standardItemJobHistory.StandardItemId);
            db.AddInParameter(command, "standardValue", System.Data.DbType.Currency, standardItemJobHistory.StandardValue);
            db.AddInParameter(command, "unit", System.Data.DbType.Int32, standardItemJobHistory.Unit);
            return command;
        }

        public void SetNewID(Database db, DbCommand command, StandardItemJobHistory standardItemJobHistory)
        {
            // The cast to Int32 requires the procedure to have set the output parameter to a
            // 32-bit integer value.
            var standardItemJobHistoryId = (Int32)db.GetParameterValue(command, "standardItemJobHistoryId");
            standardItemJobHistory.StandardItemJobHistoryId = standardItemJobHistoryId;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the four input names are mapped, each to its PascalCase property. The output
            // parameter standardItemJobHistoryId has no case, so mapping it throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "jobId":
                    return "JobId";
                case "standardItemId":
                    return "StandardItemId";
                case "standardValue":
                    return "StandardValue";
                case "unit":
                    return "Unit";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
