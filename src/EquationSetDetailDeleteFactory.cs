/*
 * Builds the command that deletes one equation set detail by its integer ID through the
 * DeleteEquationSetDetail procedure. It also maps that single parameter name for validation errors
 * raised by the database.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
internal sealed class EquationSetDetailDeleteFactory: IDeleteFactory<int>, IDbToBusinessEntityNameMapper
{
public EquationSetDetailDeleteFactory()
{	
}

	public DbCommand ConstructDeleteCommand(Database db, int equationSetDetailID)
	{
		DbCommand command = db.GetStoredProcCommand("DeleteEquationSetDetail");
		db.AddInParameter(command, "equationSetDetailID", DbType.Int32, equationSetDetailID);
		return command;
	}

	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{	
		// The comparison is case-sensitive, so any name other than this exact spelling throws
		// ArgumentException.
		switch (dbParameter)
		{
			case "equationSetDetailID":
				return "equationSetDetailID";
			default:
				throw new ArgumentException(dbParameter);
		}
	}
}
}
