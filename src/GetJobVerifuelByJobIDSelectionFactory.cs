/*
 * Builds the command that loads JobVerifuel data for one 64-bit job ID through the
 * GetJobVerifuelByJobID stored procedure. It also maps that procedure's single parameter name back
 * to the entity property.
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
    internal sealed class GetJobVerifuelByJobIDSelectionFactory : ISelectionFactory<System.Int64>,
        IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Int64 JobID)
        {
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("GetJobVerifuelByJobID");
            // The parameter is typed Int64 so that the full long JobID range passes through
            // unchanged.
            db.AddInParameter(cmd, "JobID", System.Data.DbType.Int64, JobID );
            return cmd;
        }

        /// <summary>
        /// Only "JobID" is known to this factory; it maps to the identically named property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "JobID":
                    return "JobID";
                default:
                    // Any other name throws ArgumentException with the resource message, and
                    // dbParameter is passed as the parameter name.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
