namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using System.Data;
	using System.Linq;

	using BraveNor.LIMS.DAL.BusinessEntities;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.DataAccess.Generic;	




	/// <summary>
	/// A factory class factory for constructing select command
	/// </summary>	
	internal sealed class GetManySampleFoodBySampleIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs a DbCommand used to select a Sample from Database
		/// </summary>
		/// <param name="db">The Database instance to be used.</param>
		/// <returns>A customized DbCommand.</returns>	
		public DbCommand ConstructSelectCommand(Database db, string idObject)
		{
			DbCommand getManySampleFoodBySampleIDsCommand = db.GetStoredProcCommand("GetManySampleFoodBySampleIDs");
			// All the IDs are passed as a single string; how the string is parsed is decided by
			// the GetManySampleFoodBySampleIDs procedure.
			db.AddInParameter(getManySampleFoodBySampleIDsCommand, "sampleIDs", DbType.String, idObject);
			return getManySampleFoodBySampleIDsCommand;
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
				case "sampleIDs":
					// The plural "SampleIDs" is returned as the property name, even though the
					// entity properties read elsewhere are singular, such as SampleID.
					return "SampleIDs";
				default:
					// Unlike the other mappers, this throws with the parameter name as the message
					// and no resource text.
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
