/*
 * Builds the GetManyJobFoodByJobIDs stored-procedure call, passing many job IDs together as one
 * string parameter.
 */
#region

using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyJobFoodByJobIDsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        public GetManyJobFoodByJobIDsSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, String jobIDs)
        {
            DbCommand dbSelectCommand = db.GetStoredProcCommand("GetManyJobFoodByJobIDs");

            // The IDs travel as a single string. How that string is split into IDs is up to the
            // stored procedure, so the caller must use the format it expects.
            db.AddInParameter(dbSelectCommand, "jobIDs", System.Data.DbType.String, jobIDs);

            return dbSelectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "jobIDs") { return "jobIDs"; }

            throw new ArgumentException(dbParameter);
        }
    }
}
