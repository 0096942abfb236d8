using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the DeleteJobFood command for one job ID and maps its single parameter name for error
	/// messages.
	/// </summary>
	internal sealed class JobFoodDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs a delete command.
		/// </summary>
		/// <param name="db">The database</param>
		/// <param name="JobID">The Job ID</param>
		/// <returns>delete command</returns>
		public DbCommand ConstructDeleteCommand(Database db, long JobID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobFood");
			
			// The parameter is named "JobID" in PascalCase, unlike the camelCase names in the
			// insert and search factories, and the mapper below uses the same spelling.
			db.AddInParameter(dbCommand, "JobID", System.Data.DbType.Int64, JobID);
			
			return dbCommand;
		}

		/// <summary>
		/// Maps the name of a database parameter to the matching property name of the business entity associated
		/// with this repository. Used primarily to provide validation messages that use valid business entity property names.
		/// </summary>
		/// <param name="dbParameter">Name of the database parameter.</param>
		/// <returns>Name of the business entity property.</returns>
		/// <exception cref="ArgumentException">if the database parameter name is not mapped to a business entity property name</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// Only "JobID" is known here; any other name in an error raised by DeleteJobFood
				// throws ArgumentException.
				case "JobID": return "JobID";
				default: throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
