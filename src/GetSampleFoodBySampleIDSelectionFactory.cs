namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using System.Data;
	using System.Globalization;
	using System.Linq;

	using BraveNor.LIMS.DAL.BusinessEntities;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	
	/// <summary>
	/// A factory class for constructing select command
	/// </summary>
	internal sealed class GetSampleFoodBySampleIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs a DbCommand used to select a SampleFood from Database
		/// </summary>
		/// <param name="db">The Database instance to be used.</param>
		/// <returns>A customized DbCommand.</returns>
		public DbCommand ConstructSelectCommand(Database db, long SampleID)
		{
			DbCommand getSampleFoodBySampleIDCommand = db.GetStoredProcCommand("GetSampleFoodBySampleID");
			// The parameter name is "SampleID" in PascalCase, unlike the camelCase names in the
			// update factory. The mapper below has to use the same spelling.
			db.AddInParameter(getSampleFoodBySampleIDCommand, "SampleID", DbType.Int64, SampleID);
			return getSampleFoodBySampleIDCommand;
		}

		/// <summary>
		/// Maps a DbParameter to the corresponding Business Entity variable's name
		/// </summary>
		/// <param name="dbParameter">A DbParameter to be mapped.</param>
		/// <returns>A string representing the corresponding Business Entity variable's name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// Maps the parameter to an identically named property. Any other name throws
				// ArgumentException.
				case "SampleID":
					return "SampleID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter );
			}
		}
	}
}
