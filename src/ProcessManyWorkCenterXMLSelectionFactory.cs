/*
 * Builds the command that sends a block of XML text to the ProcessManyWorkCenterXML procedure as
 * its single XML parameter. The mapper accepts only that one parameter name.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyWorkCenterXMLSelectionFactory : ISelectionFactory<string>
	{
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand storedProcedureWrapperCmd = db.GetStoredProcCommand("ProcessManyWorkCenterXML");
			// The XML is passed as a plain String parameter; it is not parsed or checked here.
			db.AddInParameter(storedProcedureWrapperCmd, "XML", DbType.String, itemXML);
			return storedProcedureWrapperCmd;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "XML")
				return "XML";
			// Unlike the other factories, this one uses the rejected name itself as the exception
			// message.
			throw new ArgumentException(dbParameter);
		}
	}
}
