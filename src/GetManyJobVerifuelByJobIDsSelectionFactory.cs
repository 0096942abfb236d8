/*
 * Builds the command that loads JobVerifuel rows for several jobs at once. All job IDs go to the
 * GetManyJobVerifuelByJobIDs stored procedure in one string parameter. The single known parameter
 * name maps to "jobIDs".
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyJobVerifuelByJobIDsSelectionFactory : ISelectionFactory<System.String>,
        IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.String jobIDs)
        {
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("GetManyJobVerifuelByJobIDs");
            // The whole ID list is one String parameter; its separator and format are whatever the
            // procedure parses.
            db.AddInParameter(cmd, "jobIDs", System.Data.DbType.String, jobIDs );
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // This maps to "jobIDs" with the same lowercase spelling as the parameter, not a
                // PascalCase property name.
                case "jobIDs":
                    return "jobIDs";
                default:
                    // Here dbParameter becomes the exception message, unlike the other factories,
                    // which pass it as the parameter name alongside a resource message.
                    throw new ArgumentException(dbParameter); 
            }
        }
    }
}
