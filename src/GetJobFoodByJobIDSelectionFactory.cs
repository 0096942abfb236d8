/*
 * Builds the GetJobFoodByJobID stored-procedure call for one 64-bit job ID and maps its single
 * parameter name.
 */
#region

using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobFoodByJobIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        public GetJobFoodByJobIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, Int64 JobID)
        {
            DbCommand dbSelectCommand = db.GetStoredProcCommand("GetJobFoodByJobID");

            // The ID is sent as Int64, matching the GetInt64 read of JobID in the row factories.
            db.AddInParameter(dbSelectCommand, "JobID", System.Data.DbType.Int64, JobID);

            return dbSelectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Parameter and property share the name JobID; any other name throws
            // ArgumentException.
            if (dbParameter == "JobID") { return "JobID"; }

            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
