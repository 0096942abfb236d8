/*
 * Builds the command that runs the DeleteSchemeElementToLocation stored procedure for one scheme
 * element ID, and maps that one parameter name back to the entity property.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
	internal sealed class SchemeElementToLocationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, int SchemeElementID)
		{ 
			var cmd = db.GetStoredProcCommand("DeleteSchemeElementToLocation");
			// The ID is passed through as given, with no check here that it matches a row.
			db.AddInParameter(cmd, "SchemeElementID", DbType.Int32, SchemeElementID);
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "SchemeElementID": return "SchemeElementID";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
