/*
 * Builds the command that fetches one SampleBlend by its ID: stored procedure
 * GetSampleBlendBySampleBlendID with the ID bound as a single 64-bit input parameter. It also maps
 * that parameter's name back to the entity property.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSampleBlendBySampleBlendIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		#region ISelectFactory Members

		public DbCommand ConstructSelectCommand(Database db, long SampleBlendID)
		{
			DbCommand getSampleBlendBySampleBlendIDSelectCommand = db.GetStoredProcCommand("GetSampleBlendBySampleBlendID");
			db.AddInParameter(getSampleBlendBySampleBlendIDSelectCommand, "SampleBlendID", System.Data.DbType.Int64, SampleBlendID);
			return getSampleBlendBySampleBlendIDSelectCommand;
		}

		#endregion

		#region IParameterMapper Members

		/// <summary>
		/// Maps the db parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The match is exact and case-sensitive, so only "SampleBlendID" maps. Any other
				// name, including one with different casing, reaches the default and throws.
				case "SampleBlendID":
					return "SampleBlendID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
