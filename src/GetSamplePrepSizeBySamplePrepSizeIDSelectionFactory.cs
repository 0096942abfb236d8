/*
 * Builds the command that fetches one sample-prep size row by its key, with "samplePrepSizeID" as
 * the only input parameter, and maps that name to the entity property SamplePrepSizeID. The key
 * type is int here, unlike the long job keys used by the job-based lookups, so callers must not
 * pass a job ID to this factory.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetSamplePrepSizeBySamplePrepSizeIDSelectionFactory

	/// <summary>
	/// Builds a lookup of one sample-prep size by its 32-bit key.
	/// </summary>
	internal sealed class GetSamplePrepSizeBySamplePrepSizeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region Methods

		#region ISelectionFactory<int> Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, int samplePrepSizeID)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("GetSamplePrepSizeBySamplePrepSizeID");

            // DbType.Int32 matches both the int argument and the GetInt32 read of SamplePrepSizeID
            // in the row factory.
            db.AddInParameter(dbCommand, "samplePrepSizeID", System.Data.DbType.Int32, samplePrepSizeID);

            return dbCommand;
        }
		#endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Exact, case-sensitive match on "samplePrepSizeID"; any other name throws an
            // ArgumentException whose message is that name.
            if (dbParameter == "samplePrepSizeID")
            {
                return "SamplePrepSizeID";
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
	#endregion // GetSamplePrepSizeBySamplePrepSizeIDSelectionFactory
}
