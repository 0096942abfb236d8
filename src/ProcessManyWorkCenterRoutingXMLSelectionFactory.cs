/*
 * Builds the command that hands a batch of routings to a stored procedure as one XML string, in a
 * String parameter named XML. That parameter name maps to itself for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyWorkCenterRoutingXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand command = db.GetStoredProcCommand("ProcessManyWorkCenterRoutingXML");
			db.AddInParameter(command, "XML", DbType.String, itemXML);

			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "XML":
					return "XML";
				default:
					// Unlike the other mappers, this exception's message is just the unknown name.
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
