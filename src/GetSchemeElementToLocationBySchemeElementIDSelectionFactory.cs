/*
 * Builds the command that runs the GetSchemeElementToLocationBySchemeElementID stored procedure
 * for one ID, and maps its single parameter name back to the entity property.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
	internal sealed class GetSchemeElementToLocationBySchemeElementIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, int SchemeElementID)
		{ 
			var cmd = db.GetStoredProcCommand("GetSchemeElementToLocationBySchemeElementID");
			db.AddInParameter(cmd, "SchemeElementID", DbType.Int32, SchemeElementID);
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "SchemeElementID": return "SchemeElementID";
				// Any other name throws ArgumentException, including the same name in another
				// casing such as schemeElementID.
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
