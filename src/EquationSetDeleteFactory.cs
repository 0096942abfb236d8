/*
 * Builds the stored-procedure command that deletes an equation set by its integer ID. It also maps
 * the one parameter name the database may report back in a validation error.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
internal sealed class EquationSetDeleteFactory: IDeleteFactory<int>, IDbToBusinessEntityNameMapper
{
public EquationSetDeleteFactory()
{	
}

	public DbCommand ConstructDeleteCommand(Database db, int equationSetID)
	{
		DbCommand command = db.GetStoredProcCommand("DeleteEquationSet");
		db.AddInParameter(command, "equationSetID", DbType.Int32, equationSetID);
		return command;
	}

	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{	
		switch (dbParameter)
		{
			// The match is case-sensitive, so any other spelling throws ArgumentException.
			case "equationSetID":
				return "equationSetID";
			default:
				throw new ArgumentException(dbParameter);
		}
	}
}
}
