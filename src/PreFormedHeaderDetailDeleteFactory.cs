namespace  BraveNor.LIMS.DAL.DataAccess
{
   using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

/// <summary>
/// Builds the DeletePreFormedHeaderDetail call for a single detail ID.
/// </summary>
internal sealed class PreFormedHeaderDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper 
{
	/// <summary>
	/// Initializes a new instance of the PreFormedHeaderDetailDeleteFactory class.
	/// </summary>
	public PreFormedHeaderDetailDeleteFactory() { }
	#region IDeleteFactory<int> Members

	/// <summary>
	/// Constructs a DbCommand object that will be used to retrieve a PreFormedHeaderDetail Business Entity Delete call.
	/// </summary>
	/// <param name="db">The Database object that will be used for executing the command.</param>
	/// <param name="preFormedHeaderDetailID">The id of the PreFormedHeaderDetail to delete, which will be used to initialize the parameters</param>
	/// <returns>The DbCommand object that can be used against the Database object that contains the database procedure</returns>
	public DbCommand ConstructDeleteCommand(Database db, int preFormedHeaderDetailID)
	{
		DbCommand cmd = db.GetStoredProcCommand("DeletePreFormedHeaderDetail");
            db.AddInParameter(cmd, "preFormedHeaderDetailID", DbType.Int32, preFormedHeaderDetailID);
		return cmd;
	}


	#endregion

	#region IDbToBusinessEntityNameMapper Members

	/// <summary>
	/// Maps the name of a DbParameter to a PreFormedHeaderDetail property.
	/// </summary>
	/// <param name="dbParameter">The DbParameter name.</param>
	/// <returns>The mapped PreFormedHeaderDetail property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// The only mapped name returns the parameter name unchanged. Any other name throws
		// ArgumentException.
		if (dbParameter == "preFormedHeaderDetailID") return "preFormedHeaderDetailID";
		else throw new ArgumentException( string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName) , dbParameter);
	}


	#endregion
}
}
