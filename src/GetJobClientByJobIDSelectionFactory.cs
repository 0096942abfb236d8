/*
 * Builds the GetJobClientByJobID stored-procedure command with one Int64 key, and maps its single
 * parameter name back to the JobID property. JobClientRepository.GetJobClientsByJobID uses it for
 * the query and for turning SQL errors into repository exceptions.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobClientByJobIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Int64> Members

        public DbCommand ConstructSelectCommand(Database db, Int64 jobID)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobClientByJobID");

            db.AddInParameter(command, "JobID", System.Data.DbType.Int64, jobID);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {

            // The switch is case-sensitive: only the exact text JobID resolves, and any other
            // name, such as jobID, throws ArgumentException.
            switch (dbParameter)
            {
                case "JobID":
                {
                    return "JobID";
                }

            }
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
