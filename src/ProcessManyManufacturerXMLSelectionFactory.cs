/*
 * Builds the ProcessManyManufacturerXML stored-procedure command with the caller's XML text as its
 * one string parameter, and maps that parameter name for error reporting.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyManufacturerXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
	{
		public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, String itemXML)
		{
			DbCommand command = db.GetStoredProcCommand("ProcessManyManufacturerXML");
			db.AddInParameter(command, "XML", System.Data.DbType.String, itemXML);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
					return "XML";
			}
			// Unlike the other mappers, the exception message here is the parameter name itself,
			// not the resource text.
			throw new ArgumentException(dbParameter);
		}
	}
}
