/*
 * Builds the command that fetches one WorkCenter by its key. It also maps the procedure's only
 * parameter name back to the entity property, so that a validation error raised by the procedure
 * can name the field.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkCenterByWorkCenterIDSelectionFactory : ISelectionFactory<int>
	{
		public DbCommand ConstructSelectCommand(Database db, int WorkCenterID)
		{
			DbCommand storedProcedureWrapperCmd = db.GetStoredProcCommand("GetWorkCenterByWorkCenterID");
			// The parameter name is the same spelling the mapper below accepts, so a validation
			// error that reports "WorkCenterID" resolves to the property of the same name.
			db.AddInParameter(storedProcedureWrapperCmd, "WorkCenterID", DbType.Int32, WorkCenterID);
			return storedProcedureWrapperCmd;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "WorkCenterID")
				return "WorkCenterID";
			// The comparison is case-sensitive, so "workCenterID" in lower camel case would be
			// rejected here.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
