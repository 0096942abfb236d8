/*
 * Builds the insert command for a new equation set detail and hands the database-generated ID back
 * to the entity. The entity's fields go in as input parameters, and equationSetDetailID is
 * declared as an output. After execution, SetNewID copies that output into the entity. The mapper
 * turns parameter names from validation errors into entity property names.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
internal sealed class EquationSetDetailInsertFactory: IDbToBusinessEntityNameMapper, IInsertFactory<EquationSetDetail>
{
public EquationSetDetailInsertFactory()
{
}

	public DbCommand ConstructInsertCommand(Database db, EquationSetDetail equationSetDetail)
	{
		DbCommand command = db.GetStoredProcCommand("InsertEquationSetDetail");
		// Values are passed as they stand, with no null or empty-string handling, unlike the
		// update factory.
		db.AddInParameter(command, "equationSetID", DbType.Int32, equationSetDetail.EquationSetID);
		db.AddInParameter(command, "equationPrefix", DbType.String, equationSetDetail.EquationPrefix);
		db.AddInParameter(command, "equationID", DbType.Int32, equationSetDetail.EquationID);
		db.AddInParameter(command, "equationDescription", DbType.String, equationSetDetail.EquationDescription);
		db.AddInParameter(command, "equation", DbType.String, equationSetDetail.Equation);
		// Active is sent from the entity, so a new detail keeps the active state it was given.
		db.AddInParameter(command, "active", DbType.Boolean, equationSetDetail.Active);
		db.AddInParameter(command, "createdBy", DbType.String, equationSetDetail.CreatedBy);
		db.AddOutParameter(command, "equationSetDetailID", DbType.Int32, equationSetDetail.EquationSetDetailID);
		return command;
	}

	/// <summary>
	/// This only makes sense after the command has run, since the procedure fills the output
	/// parameter. The value is cast straight to int.
	/// </summary>
	public void SetNewID(Database db, DbCommand command, EquationSetDetail equationSetDetail)
	{
		int id = (int)db.GetParameterValue(command, "equationSetDetailID");
		equationSetDetail.EquationSetDetailID = id;
	}
	
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// Lowercasing first makes the match case-insensitive, so "equationPrefix" and
		// "EQUATIONPREFIX" both return "EquationPrefix".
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

			// Unknown names throw ArgumentException carrying the raw name.
			default:
				throw new ArgumentException(dbParameter);
		}
	}
}
}
