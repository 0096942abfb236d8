using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// GetStatisticalAnalysisByStatisticalAnalysisID  Selection Factory.
	/// </summary>
	internal sealed class GetStatisticalAnalysisByStatisticalAnalysisIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs a command for selecting a DbCommand.
		/// Using the GetStatisticalAnalysisByStatisticalAnalysisID procedure.
		/// </summary>
		/// <param name="db">
		/// A Database where the procedure resides.
		/// </param>
		/// <param name="StatisticalAnalysisID">
		/// An identity.
		/// </param>
		/// <returns>
		/// A command to execute against the database to load an object.
		/// </returns>
		public DbCommand ConstructSelectCommand(Database db, long StatisticalAnalysisID)
		{
			// Fetches a single record by its 64-bit identifier.
			DbCommand dbCommand = db.GetStoredProcCommand("GetStatisticalAnalysisByStatisticalAnalysisID");

			// The parameter name must match the procedure's parameter exactly, and the mapper
			// below must return the property for this same name.
			db.AddInParameter(dbCommand, "StatisticalAnalysisID", DbType.Int64, StatisticalAnalysisID);
			return dbCommand;
		}

		/// <summary>
		/// Maps the Db Name of a parameter to a BusinessEntity PropertyName.
		/// Used by <see cref="DataPortal"/> to do an autoFill of properties.
		/// using the GetStatisticalAnalysisByStatisticalAnalysisID procedure.
		/// </summary>
		/// <param name="dbParameter">
		/// The name of the Db parameter.
		/// </param>
		/// <returns>
		/// The name of the BusinessEntity property.
		/// </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the one parameter added above is recognised; the comparison is exact and
			// case-sensitive.
			if (dbParameter == "StatisticalAnalysisID")
			{
				return "StatisticalAnalysisID";
			}

			// Any other name is rejected, which keeps the mapper and the command's parameter list
			// in step.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
				GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
