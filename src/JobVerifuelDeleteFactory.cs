/*
 * Builds the command that deletes a JobVerifuel record by its 64-bit job ID through the
 * DeleteJobVerifuel stored procedure. It also maps that parameter name back to the JobID property.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobVerifuelDeleteFactory : IDeleteFactory<System.Int64>,
        IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Int64 JobID)
        {
            // Running this command is the caller's job; the factory only prepares it.
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("DeleteJobVerifuel");
            // Typed Int64 so that the full long JobID passes through to the procedure.
            db.AddInParameter(cmd, "JobID", System.Data.DbType.Int64, JobID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "JobID":
                    return "JobID";
                default:
                    // Any name other than "JobID" throws ArgumentException, with dbParameter as
                    // the parameter name.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }        
    }
}
