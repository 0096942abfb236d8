/*
 * Builds the GetClientToAddressByClientID command for a single client key. It maps that parameter
 * name back for error reporting.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetClientToAddressByClientIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, int clientID)
		{
		  DbCommand command = db.GetStoredProcCommand("GetClientToAddressByClientID");
		  // The client key goes out as a 32-bit integer named ClientID.
		  db.AddInParameter(command, "ClientID", DbType.Int32, clientID);
		  return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// A C# string switch compares case-sensitively, so only the exact text clientID is
			// recognised. Any other spelling throws ArgumentException.
			switch(dbParameter)
			{
				case "clientID":
					return "clientID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
