/*
 * Builds the command that fetches sample-mill rows for one job, passing the 64-bit job key as the
 * single "jobID" input. The mapper links that same name to the entity's JobID property, so a
 * rename has to be made in both members.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetSampleMillByJobIDSelectionFactory

	internal sealed class GetSampleMillByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		#region Methods

		#region ISelectionFactory<long> Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("GetSampleMillByJobID");

            // DbType.Int64 matches the long parameter, so the key is sent without narrowing.
            db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, jobID);

            return dbCommand;
        }
		#endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive: only "jobID" maps, and any other name throws an ArgumentException
            // whose message is that name.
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
	#endregion // GetSampleMillByJobIDSelectionFactory
}
