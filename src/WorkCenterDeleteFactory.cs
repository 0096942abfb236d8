/*
 * Builds the DeleteWorkCenter stored-procedure command for one key and maps its only parameter
 * name back to the property. That lets a validation error raised during a delete name the field.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WorkCenterDeleteFactory : IDeleteFactory<int>
	{
		public DbCommand ConstructDeleteCommand(Database db, int WorkCenterID)
		{
			DbCommand storedProcedureWrapperCmd = db.GetStoredProcCommand("DeleteWorkCenter");
			// The key is passed as given; a key that matches no row is handled only by the
			// procedure.
			db.AddInParameter(storedProcedureWrapperCmd, "WorkCenterID", DbType.Int32, WorkCenterID);
			return storedProcedureWrapperCmd;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "WorkCenterID")
				return "WorkCenterID";
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
