/*
 * Builds the UpdateEquationSetDetail command from an entity and maps database parameter names back
 * to entity properties for validation errors. The three IDs are always sent with their values.
 * Each text field and Active is checked first, and an absent value is added as a parameter with no
 * value rather than skipped. This way the procedure always receives the full parameter set.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
internal class EquationSetDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<EquationSetDetail>
{

public EquationSetDetailUpdateFactory()
{
}
	public DbCommand ConstructUpdateCommand(Database db, EquationSetDetail equationSetDetail)
	{
		DbCommand command = db.GetStoredProcCommand("UpdateEquationSetDetail");
			db.AddInParameter(command, "equationID", DbType.Int32, equationSetDetail.EquationID);
          	db.AddInParameter(command, "equationSetDetailID", DbType.Int32, equationSetDetail.EquationSetDetailID);
			db.AddInParameter(command, "equationSetID", DbType.Int32, equationSetDetail.EquationSetID);
			// IsNullOrEmpty treats an empty string like null: a prefix of "" is sent without a
			// value, while "AB" is sent as "AB".
			if (String.IsNullOrEmpty(equationSetDetail.EquationPrefix))
			{
				db.AddInParameter(command, "equationPrefix", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "equationPrefix", DbType.String, equationSetDetail.EquationPrefix);
			}
			if (String.IsNullOrEmpty(equationSetDetail.EquationDescription))
			{
				db.AddInParameter(command, "equationDescription", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "equationDescription", DbType.String, equationSetDetail.EquationDescription);
			}
			if (String.IsNullOrEmpty(equationSetDetail.Equation))
			{
				db.AddInParameter(command, "equation", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "equation", DbType.String, equationSetDetail.Equation);
			}
			// A null Active is added without a value rather than as false.
			if (equationSetDetail.Active == null)
			{
				db.AddInParameter(command, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "active", DbType.Boolean, equationSetDetail.Active);
			}
			// Only the updater's name is sent; the creation fields and the update time are not
			// part of this command.
			if (String.IsNullOrEmpty(equationSetDetail.LastUpdatedBy))
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, equationSetDetail.LastUpdatedBy);
			}
		return command;
	}
	
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// A case-insensitive lookup covering every entity property, including audit fields this
		// command never sends.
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
			case "equationid":
				return "EquationID";

			default:
				throw new ArgumentException(dbParameter);
		}
	}
}
}
