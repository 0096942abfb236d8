namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using System.Globalization;
	using System.Linq;

	using BraveNor.LIMS.DAL.BusinessEntities;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// A factory clas for constructing select command
	/// </summary>
	internal sealed class GetAllFromSampleFoodSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs a DbCommand used to select a Sample from Database
		/// </summary>
		/// <param name="db">The Database instance to be used.</param>
		/// <param name="nullableIdentity">Non-sense for mere formality.</param>
		/// <returns>A customized DbCommand.</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The identity argument is ignored; the procedure takes no parameters and returns
			// every row.
			return db.GetStoredProcCommand("GetAllFromSampleFood");
		}

		/// <summary>
		/// Maps a DbParameter to the corresponding Business Entity variable's name
		/// </summary>
		/// <param name="dbParameter">A DbParameter to be mapped.</param>
		/// <returns>A string representing the corresponding Business Entity variable's name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This command declares no parameters, so any name passed in is unknown and throws
			// ArgumentException. A validation error mapped through this factory therefore surfaces
			// as ArgumentException.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
