/*
 * Builds the paged, sorted search command for equation set details from a
 * GetEquationSetDetailSearchIdentity. It also maps parameter names from validation errors to
 * entity properties. Every filter, page and sort value is added as it stands, including nulls, so
 * the stored procedure decides how an empty filter behaves.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
internal sealed class GetEquationSetDetailSearchSelectionFactory : ISelectionFactory<GetEquationSetDetailSearchIdentity>,  IDbToBusinessEntityNameMapper
{
public GetEquationSetDetailSearchSelectionFactory()
{
}

	public DbCommand ConstructSelectCommand(Database db, GetEquationSetDetailSearchIdentity domainObject)
	{
		DbCommand command = db.GetStoredProcCommand("GetEquationSetDetailSearch");
		db.AddInParameter(command, "equationSetDetailID", DbType.Int32, domainObject.EquationSetDetailID);
		db.AddInParameter(command, "equationSetID", DbType.String, domainObject.EquationSetID);
		db.AddInParameter(command, "equationPrefix", DbType.String, domainObject.EquationPrefix);
		db.AddInParameter(command, "equationDescription", DbType.String, domainObject.EquationDescription);
		db.AddInParameter(command, "equation", DbType.String, domainObject.Equation);
		db.AddInParameter(command, "active", DbType.Int32, domainObject.Active);
		// No page arithmetic is done here; currentPage and pageSize reach the procedure exactly as
		// the caller gave them.
		db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
		db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
		db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
		return command;
		}
		
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
	// A lowercased match that also accepts flags, a name absent from the other equation set detail
	// mappers.
	switch (dbParameter.ToLower())
	{	
			case "flags":
				return "Flags";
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
				// Unknown names throw ArgumentException with a formatted resource message, passing
				// the raw name as the parameter name.
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
}
