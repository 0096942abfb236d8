/*
 * Builds the command that runs the DeleteCaveat stored procedure for one caveat ID. It also turns
 * that procedure's only parameter name back into a property name when a validation error is
 * reported.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class CaveatDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
		public DbCommand ConstructDeleteCommand(Database db, Int32 CaveatID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteCaveat");
			
			db.AddInParameter(dbCommand, "CaveatID", DbType.Int32, CaveatID);

			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter) 
		{
			if (dbParameter == "CaveatID")
			{
				return "CaveatID";
			}
			else
			{
				// Any other name is rejected, including a different casing such as "caveatID".
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
