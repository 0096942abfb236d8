/*
 * Builds a GetSamplesByClientSampleNos procedure call from a GetSamplesBySampleIDsIdentity, the
 * same key type the sample-ID lookup uses; here its SampleIds value is sent as the client sample
 * numbers. The mapper turns each of the two parameter names back into the key property that fills
 * it.
 */
using System;
using System.Data;
using System.Data.Common;
using Bravenor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSamplesByClientSampleNosSelectionFactory :
        ISelectionFactory<GetSamplesBySampleIDsIdentity>,
        IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSamplesBySampleIDsIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetSamplesBySampleIDsIdentity domainObject)
        {
			const string CLIENT_SAMPLE_NOS_DB_PARAM = "clientSampleNos";
			const string SHOULD_CALCULATE_ROOT_CLIENT_SAMPLE_DB_PARAM = "shouldCalculateRootClientSampleNum";

			DbCommand dbCommand = db.GetStoredProcCommand("GetSamplesByClientSampleNos");

			// All the numbers travel in one string parameter, so the procedure receives a single
			// value however many numbers SampleIds holds.
			db.AddInParameter(dbCommand, CLIENT_SAMPLE_NOS_DB_PARAM, DbType.String, domainObject.SampleIds);
			// The boolean flag is passed straight through to the procedure, and this class does
			// nothing else with it.
			db.AddInParameter(dbCommand, SHOULD_CALCULATE_ROOT_CLIENT_SAMPLE_DB_PARAM, DbType.Boolean, domainObject.ShouldCalculateRootClientSampleNum);
			
			return dbCommand;
        }

        #endregion


		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The client sample numbers parameter maps to the SampleIds property, which
				// carries the client sample numbers. Any other name throws ArgumentException.
				case "clientSampleNos":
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
