/*
 * Builds the DeleteJobClientByJobID stored-procedure command, which takes one Int64 job key, and
 * maps its parameter name back to JobID. JobClientRepository.RemoveByJobID uses it both for the
 * delete and for SQL error translation.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobClientDeleteByJobIDFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<Int64> Members

        public DbCommand ConstructDeleteCommand(Database db, Int64 JobID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteJobClientByJobID");

            // The parameter is named JobID in Pascal case here, and the mapper's only case label
            // uses the same spelling.
            db.AddInParameter(command, "JobID", System.Data.DbType.Int64, JobID);

            return command;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {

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
