/*
 * Builds the command that deletes one sample-prep size row, passing its 32-bit key as the
 * procedure's only input, "samplePrepSizeID". The name mapper is a separate member that handles
 * only the name "sampleID".
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region SamplePrepSizeDeleteFactory

	internal sealed class SamplePrepSizeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region Methods

		#region IDeleteFactory<int> Members
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, int samplePrepSizeID)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("DeleteSamplePrepSize");

            // DbType.Int32 matches the int key, the same type used by the by-ID lookup and by the
            // row factory's read of SamplePrepSizeID.
            db.AddInParameter(dbCommand, "samplePrepSizeID", System.Data.DbType.Int32, samplePrepSizeID);

            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The only name recognised is exactly "sampleID", which maps to "SampleID"; any other
            // string throws an ArgumentException whose message is that string.
            if (dbParameter == "sampleID")
            {
                return "SampleID";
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
	#endregion // SamplePrepSizeDeleteFactory
}
