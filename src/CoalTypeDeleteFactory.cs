/*
 * Builds the DeleteCoalType stored-procedure command for one coal type key. It maps that single
 * parameter name back for error reporting.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class CoalTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructDeleteCommand(Database db,int coalTypeID)
		{
		  DbCommand command = db.GetStoredProcCommand("DeleteCoalType");
		  db.AddInParameter(command, "coalTypeID", DbType.Int32, coalTypeID);
		  return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// The name is returned in its lower-case parameter form, not as the CoalTypeID
				// property name. Any other name throws ArgumentException.
				case "coalTypeID":
					return "coalTypeID";				
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
