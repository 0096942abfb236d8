/*
 * Builds the stored-procedure command that fetches one InventoryUnitDetails row by its integer
 * key, and names that key for error mapping.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetInventoryUnitDetailsByInventoryUnitDetailsIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, int InventoryUnitDetailsID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetInventoryUnitDetailsByInventoryUnitDetailsID");
			// The key is passed as given; zero or a negative value is not checked here.
			db.AddInParameter(dbCommand, "InventoryUnitDetailsID", DbType.Int32, InventoryUnitDetailsID);
			return dbCommand;
		}

		/// <summary>
		/// Only the exact name "InventoryUnitDetailsID" maps; any other name throws.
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
