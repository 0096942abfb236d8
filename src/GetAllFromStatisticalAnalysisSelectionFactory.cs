using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// GetAllFromStatisticalAnalysis  Selection Factory.
	/// </summary>
	internal sealed class GetAllFromStatisticalAnalysisSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs a command for selecting a DbCommand.
		/// Using the GetAllFromStatisticalAnalysis procedure.
		/// </summary>
		/// <param name="db">
		/// A Database where the procedure resides.
		/// </param>
		/// <returns>
		/// A command to execute against the database to load an object.
		/// </returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The procedure takes no parameters, so the identity argument is ignored and may be
			// null.
			return db.GetStoredProcCommand("GetAllFromStatisticalAnalysis");
		}

		/// <summary>
		/// Maps the Db Name of a parameter to a BusinessEntity PropertyName.
		/// Used by <see cref="DataPortal"/> to do an autoFill of properties.
		/// using the GetAllFromStatisticalAnalysis procedure.
		/// </summary>
		/// <param name="dbParameter">
		/// The name of the Db parameter.
		/// </param>
		/// <returns>
		/// The name of the BusinessEntity property.
		/// </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This procedure has no parameters, so every name is rejected; auto-fill must never be
			// asked to map one for this command.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
				GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
