/*
 * Builds the DeleteInventoryItemMapping stored-procedure command for one integer key and names
 * that single parameter for error mapping.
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
	internal sealed class InventoryItemMappingDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, int InventoryItemMappingID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteInventoryItemMapping");
			// Unlike the insert and update factories, this parameter is named in PascalCase, and
			// the mapper below matches that spelling.
			db.AddInParameter(dbCommand, "InventoryItemMappingID", DbType.Int32, InventoryItemMappingID);
			return dbCommand;
		}

		/// <summary>
		/// Only an exact, case-sensitive match is accepted.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "InventoryItemMappingID")
			{
				return "InventoryItemMappingID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
