/*
 * Builds a command for the "VF_UpdateFinalSampleCondition" stored procedure from one string of
 * sample IDs, exposed through the delete-factory contract. It also maps the single "sampleIDs"
 * parameter name back to "SampleIDs" and throws ArgumentException for any other name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlTypes;

namespace BraveNor.LIMS.DAL.DataAccess.SampleRepositoryArtifacts
{
	class SampleUpdateFinalConditionFactory : IDeleteFactory<String>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, String sampleIds)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("VF_UpdateFinalSampleCondition");
			db.AddInParameter(dbCommand, "sampleIDs", DbType.String, sampleIds);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "sampleIDs":
					return "SampleIDs";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
