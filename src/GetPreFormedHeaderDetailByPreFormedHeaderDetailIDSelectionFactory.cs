namespace  BraveNor.LIMS.DAL.DataAccess
{
   using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

/// <summary>
/// Builds the call that fetches PreFormedHeaderDetail rows by their own ID.
/// </summary>
internal sealed class GetPreFormedHeaderDetailByPreFormedHeaderDetailIDSelectionFactory : ISelectionFactory  <int>, IDbToBusinessEntityNameMapper {
	/// <summary>
	/// Initializes a new instance of the GetPreFormedHeaderDetailByPreFormedHeaderDetailIDSelectionFactory class.
	/// </summary>
	public GetPreFormedHeaderDetailByPreFormedHeaderDetailIDSelectionFactory() { }
	#region  Members
	/// <summary>
	/// Constructs a DbCommand object that will be used to retrieve a PreFormedHeaderDetail Business Entity GetPreFormedHeaderDetailByPreFormedHeaderDetailID call.
	/// </summary>
	/// <param name="db">The Database object that will be used for executing the command.</param>
	/// <param name="preFormedHeaderDetailID">int  Entity instance.</param>
	/// <returns>The DbCommand object that can be used against the Database object that contains the database procedure</returns>
	public DbCommand ConstructSelectCommand (Database db, int preFormedHeaderDetailID)
	{
		DbCommand cmd = db.GetStoredProcCommand ("GetPreFormedHeaderDetailByPreFormedHeaderDetailID");
		 // The parameter name must match both the procedure's parameter and the name accepted by
		 // the mapper below.
		 db.AddInParameter (cmd, "preFormedHeaderDetailID", DbType.Int32, preFormedHeaderDetailID );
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
		// The only mapped name returns the parameter name unchanged, not a PascalCase property
		// name. Any other name throws RepositoryFailureException.
		if( dbParameter == "preFormedHeaderDetailID")
			return "preFormedHeaderDetailID";
		else throw new RepositoryFailureException(dbParameter);
	}


	#endregion
}
}
