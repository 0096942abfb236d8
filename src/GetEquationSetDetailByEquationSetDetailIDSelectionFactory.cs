/*
 * Builds the command that fetches one equation set detail by its integer ID. It also maps that one
 * parameter name for database validation errors.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
internal sealed class GetEquationSetDetailByEquationSetDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
{
public GetEquationSetDetailByEquationSetDetailIDSelectionFactory()
{
}

	public DbCommand ConstructSelectCommand(Database db, Int32 equationSetDetailID)
	{
		DbCommand command = db.GetStoredProcCommand("GetEquationSetDetailByEquationSetDetailID");
		// This name must match the case-sensitive mapper case below, or a validation error
		// reported on it throws ArgumentException.
		db.AddInParameter(command,"equationSetDetailID", DbType.Int32, equationSetDetailID);
		return command;
		}
		
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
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
