using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Defines an object that is capable of creating the <see cref="DbCommand"/>
	/// to delete a StatisticalAnalysis from the underlying database.
	/// </summary>
    internal sealed class StatisticalAnalysisDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		/// Constructs a <see cref="DbCommand"/> to delete the specified
		/// StatisticalAnalysis from the underlying database.
		/// </summary>
		/// <param name="db">The database.</param>
		/// <param name="StatisticalAnalysisID">The StatisticalAnalysis identifier.</param>
		/// <returns>A <see cref="DbCommand"/>.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long StatisticalAnalysisID)
	    {
			// The delete passes only the identifier, so no concurrency check can be made from this
			// side.
			DbCommand command = db.GetStoredProcCommand("DeleteStatisticalAnalysis");

			db.AddInParameter(command, "StatisticalAnalysisID", DbType.Int64, StatisticalAnalysisID);

			return command;
	    }

		/// <summary>
		/// Maps the name of the DB parameter to the associated business entity.
		/// </summary>
		/// <param name="dbParameter">The name of the DB parameter.</param>
		/// <returns>The name of the business entity parameter.</returns>
	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	    {
			switch(dbParameter)
			{
				// This maps the parameter name to a property name when the repository turns a
				// procedure error into a validation error.
				case "StatisticalAnalysisID":
					return "StatisticalAnalysisID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
	    }
    }
}
