/*
 * Builds the command that fetches the sample-prep size rows for one job, with the 64-bit job key
 * as its only input, "jobID". The mapper turns that name into the entity property JobID, so the
 * parameter name here and in the mapper must stay the same.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetSamplePrepSizeByJobIDSelectionFactory

	internal sealed class GetSamplePrepSizeByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		#region Methods

		#region ISelectionFactory<long> Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("GetSamplePrepSizeByJobID");

            // DbType.Int64 matches the long argument and the 64-bit JobID that the row factory
            // reads back.
            db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, jobID);

            return dbCommand;
        }
		#endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Any name other than exactly "jobID" throws an ArgumentException carrying that name
            // as its message.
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
	#endregion // GetSamplePrepSizeByJobIDSelectionFactory
}
