/*
 * Builds a GetSamplesBySampleIDs procedure call from the identity's SampleIds string and
 * root-number flag, and maps those two parameter names back to the identity's properties. It
 * differs from the client-sample-number factory only in the procedure it calls and the name of its
 * first parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using Bravenor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSamplesBySampleIDsSelectionFactory :
        ISelectionFactory<GetSamplesBySampleIDsIdentity>,
        IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSamplesBySampleIDsIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetSamplesBySampleIDsIdentity domainObject)
        {
			const string SAMPLE_IDS_DB_PARAM = "sampleIds";
		    const string SHOULD_CALCULATE_ROOT_CLIENT_SAMPLE_DB_PARAM = "shouldCalculateRootClientSampleNum";

			DbCommand dbCommand = db.GetStoredProcCommand("GetSamplesBySampleIDs");

			// All the IDs go in one string parameter, so the procedure receives a single value
			// whatever their count.
			db.AddInParameter(dbCommand, SAMPLE_IDS_DB_PARAM, DbType.String, domainObject.SampleIds);
			db.AddInParameter(dbCommand, SHOULD_CALCULATE_ROOT_CLIENT_SAMPLE_DB_PARAM, DbType.Boolean, domainObject.ShouldCalculateRootClientSampleNum);
			
			return dbCommand;
        }

        #endregion


		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The match is exact and case-sensitive: "sampleIds" gives "SampleIds", and any other
			// spelling throws with the name as the message.
			switch (dbParameter)
			{
				case "sampleIds":
					return "SampleIds";
				case "shouldCalculateRootClientSampleNum":
					return "ShouldCalculateRootClientSampleNum";
				default:
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
