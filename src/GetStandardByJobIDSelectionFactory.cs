/*
 * Builds the GetStandardByJobID stored procedure command from a GetStandardByJobIDIdentity, and
 * maps that procedure's parameter name back to a property name when a database validation error
 * has to be reported.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardByJobIDSelectionFactory : ISelectionFactory<GetStandardByJobIDIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetStandardByJobIDIdentity domainobject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetStandardByJobID");
            // JobID is a long, so the parameter is declared Int64 to match it.
            db.AddInParameter(cmd, "jobID", DbType.Int64, domainobject.JobID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only jobID is known and maps to the JobID property; any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}
