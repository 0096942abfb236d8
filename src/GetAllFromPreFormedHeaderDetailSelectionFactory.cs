namespace  BraveNor.LIMS.DAL.DataAccess
{
   using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

/// <summary>
/// Builds the parameterless GetAllFromPreFormedHeaderDetail call. The NullableIdentity argument
/// only fits the ISelectionFactory shape.
/// </summary>
internal sealed class GetAllFromPreFormedHeaderDetailSelectionFactory : ISelectionFactory  <NullableIdentity>, IDbToBusinessEntityNameMapper {
	/// <summary>
	/// Initializes a new instance of the GetAllFromPreFormedHeaderDetailSelectionFactory class.
	/// </summary>
	public GetAllFromPreFormedHeaderDetailSelectionFactory() { }
	#region  Members
	/// <summary>
	/// Constructs a DbCommand object that will be used to retrieve a PreFormedHeaderDetail Business Entity GetAllFromPreFormedHeaderDetail call.
	/// </summary>
	/// <param name="db">The Database object that will be used for executing the command.</param>
	/// <param name="nullableIdentity">The kind of the PreFormedHeaderDetail Entity instance, which will be used to initialize the parameters</param>
	/// <returns>The DbCommand object that can be used against the Database object that contains the database procedure</returns>
	public DbCommand ConstructSelectCommand (Database db, NullableIdentity nullableIdentity)
	{
		// The command has no parameters, so nullableIdentity never affects which rows are
		// returned.
		return db.GetStoredProcCommand ("GetAllFromPreFormedHeaderDetail");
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
		// Every name is rejected, because this command adds no parameters that could need mapping.
		throw new ArgumentException(dbParameter);
	}


	#endregion
}
}
