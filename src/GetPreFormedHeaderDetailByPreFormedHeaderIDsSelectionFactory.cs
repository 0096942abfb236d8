namespace  BraveNor.LIMS.DAL.DataAccess
{
   using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

/// <summary>
/// Builds the call that fetches detail rows for several header IDs passed together in one string.
/// </summary>
internal sealed class GetPreFormedHeaderDetailByPreFormedHeaderIDsSelectionFactory : ISelectionFactory  <string>, IDbToBusinessEntityNameMapper {
	#region  Members
	/// <summary>
	/// Constructs a DbCommand object that will be used to retrieve a PreFormedHeaderDetail Business Entity GetPreFormedHeaderDetailByPreFormedHeaderIDs call.
	/// </summary>
	/// <param name="db">The Database object that will be used for executing the command.</param>
	/// <param name="preFormedHeaderIDs">string  Entity instance.</param>
	/// <returns>The DbCommand object that can be used against the Database object that contains the database procedure</returns>
	public DbCommand ConstructSelectCommand (Database db, string preFormedHeaderIDs)
	{
		DbCommand cmd = db.GetStoredProcCommand ("GetPreFormedHeaderDetailByPreFormedHeaderIDs");
		 // The whole string goes to the procedure unparsed, so the procedure's own format rules
		 // for the list apply.
		 db.AddInParameter (cmd, "preFormedHeaderIDs", DbType.String, preFormedHeaderIDs );
		return cmd;
	}


	#endregion
	#region IDbToBusinessEntityNameMapper Members
	/// <summary>
	/// Maps the name of a DbParameter to a PreFormedHeaderDetail property.
	/// </summary>
	/// <param name="dbParameter">The DbParameter name.</param>
	/// <returns>The mapped PreFormedHeaderDetail property name.</returns>
	public string MapDbParameterToBusinessEntityProperty (string dbParameter)
	{
		// The only mapped name returns the parameter name unchanged. Any other name throws
		// RepositoryFailureException.
		if( dbParameter == "preFormedHeaderIDs")
			return "preFormedHeaderIDs";
		else throw new RepositoryFailureException(dbParameter);
	}


	#endregion
}
}
