/*
 * Builds the command that fetches the mill records for one job, passing the 64-bit job key as the
 * procedure's only input, "jobID". The mapper links that same parameter name to the entity's JobID
 * property, so both members have to change together.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetMillByJobIDSelectionFactory

	internal sealed class GetMillByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		#region Methods

		#region ISelectionFactory<long> Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("GetMillByJobID");

            // DbType.Int64 matches the long argument, so every job key the caller can hold fits
            // without narrowing.
            db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, jobID);

            return dbCommand;
        }
		#endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Exact, case-sensitive match: "JobID" or "jobid" throws an ArgumentException whose
            // message is the name given.
            if (dbParameter == "jobID")
            {
                return "JobID";
            }
            else
            {
                // Not supported.
                throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion
        #endregion
	}
	#endregion // GetMillByJobIDSelectionFactory
}
