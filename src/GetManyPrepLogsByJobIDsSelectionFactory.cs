using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the command for GetManyPrepLogsByJobIDs. The identity is a single string carrying
	/// several job IDs.
	/// </summary>
	[ExcludeFromCodeCoverage]
	internal sealed class GetManyPrepLogsByJobIDsSelectionFactory : 
		ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <param name="db">The database.</param>
		/// <param name="idObject">The identity domain object.</param>
		/// <returns>A database specific select command.</returns>
		public DbCommand ConstructSelectCommand(Database db, string idObject)
		{
			// The string is not split or validated here; its format and any empty input are
			// handled by the procedure.
			DbCommand dbCommand = db.GetStoredProcCommand("GetManyPrepLogsByJobIDs");
						
			// Passed as DbType.String, so a null idObject is sent as the parameter value
			// unchanged.
			db.AddInParameter(dbCommand, "jobIDs", DbType.String, idObject);
						
			return dbCommand;
		}
		
		/// <summary>
		/// Maps the db parameter to the corresponding business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns>A business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only "jobIDs" in this exact case is accepted; any other name throws
			// ArgumentException.
			if (dbParameter == "jobIDs") return "JobIDs";
			else
				throw new ArgumentException(dbParameter);
		}
	}
}
