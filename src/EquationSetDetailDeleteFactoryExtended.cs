/*
 * Deletes an equation set detail using both its own ID and its parent set's ID, read from a
 * DeleteEquationSetDetailIdentity. The repository's two-argument Remove builds that identity and
 * passes it here. The mapper translates either parameter name into the matching property name.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
internal sealed class EquationSetDetailDeleteFactoryExtended : IDeleteFactory<DeleteEquationSetDetailIdentity>, IDbToBusinessEntityNameMapper
{
public EquationSetDetailDeleteFactoryExtended()
{	
}

	public DbCommand ConstructDeleteCommand(Database db, DeleteEquationSetDetailIdentity domainObject)
	{
		DbCommand command = db.GetStoredProcCommand("DeleteEquationSetDetailExtended");
		db.AddInParameter(command, "equationSetDetailID", DbType.Int32, domainObject.EquationSetDetailID);
		db.AddInParameter(command, "equationSetID", DbType.Int32, domainObject.EquationSetID);
		return command;
	}
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{	
	// The match is case-sensitive: "equationSetID" maps to "EquationSetID", while "EquationSetID"
	// falls to the default and throws.
	switch (dbParameter)
	{	
			case "equationSetID":
				return "EquationSetID";
			case "equationSetDetailID":
				return "EquationSetDetailID";

			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
}
