/*
 * Builds the DeleteInventoryUnitDetails stored-procedure command for one integer key and maps that
 * parameter's name for error reporting.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class InventoryUnitDetailsDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, int InventoryUnitDetailsID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteInventoryUnitDetails");
			// The key is passed unchecked, and the PascalCase parameter name must match the
			// mapper's spelling below.
			db.AddInParameter(dbCommand, "InventoryUnitDetailsID", DbType.Int32, InventoryUnitDetailsID);
			return dbCommand;
		}

		/// <summary>
		/// Only the exact string "InventoryUnitDetailsID" maps; any other name throws
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "InventoryUnitDetailsID")
			{
				return "InventoryUnitDetailsID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
