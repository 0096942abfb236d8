/*
 * Builds the parameterless command that returns every equation set detail row. It also maps
 * parameter names from database validation errors to entity properties.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
internal sealed class GetAllFromEquationSetDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
{
public GetAllFromEquationSetDetailSelectionFactory()
{
}

	/// <summary>
	/// The identity argument is ignored; it exists only to fit the selection factory interface that
	/// Find uses.
	/// </summary>
	public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
	{
		return db.GetStoredProcCommand("GetAllFromEquationSetDetail");
		}
		
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
	// The match is lowercased. Unlike the insert and update mappers, equationid is absent here, so
	// that name throws ArgumentException.
	switch (dbParameter.ToLower())
	{	
			case "equationsetdetailid":
				return "EquationSetDetailID";
			case "equationsetid":
				return "EquationSetID";
			case "equationprefix":
				return "EquationPrefix";
			case "equationdescription":
				return "EquationDescription";
			case "equation":
				return "Equation";
			case "active":
				return "Active";
			case "lastupdatedon":
				return "LastUpdatedOn";
			case "lastupdatedby":
				return "LastUpdatedBy";
			case "createdon":
				return "CreatedOn";
			case "createdby":
				return "CreatedBy";

			default:
				throw new ArgumentException(dbParameter);
		}
	}
}
}
