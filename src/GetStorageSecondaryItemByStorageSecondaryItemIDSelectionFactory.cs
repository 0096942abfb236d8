/*
 * Builds the command that fetches one secondary storage item by its key. It also maps the
 * procedure's single parameter name back to the entity property for validation errors raised by
 * the procedure.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
   	internal sealed class GetStorageSecondaryItemByStorageSecondaryItemIDSelectionFactory : ISelectionFactory<Int64>
	{
		public GetStorageSecondaryItemByStorageSecondaryItemIDSelectionFactory()
        { }

		// Warning disabled as database manager is disposed after usage.
		#pragma warning disable CA2000
		public DbCommand ConstructSelectCommand(Database db, Int64 StorageSecondaryItemID)
		{
			DbCommand command = db.GetStoredProcCommand("GetStorageSecondaryItemByStorageSecondaryItemID");
			// The switch below must use this same spelling of the parameter name, because the
			// comparison there is case-sensitive.
			db.AddInParameter(command, "StorageSecondaryItemID", System.Data.DbType.Int64, StorageSecondaryItemID);
			return command;
		}
		#pragma warning restore CA2000

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the exact spelling "StorageSecondaryItemID" maps. Any other name, including
			// "storageSecondaryItemID", throws ArgumentException with that name as the parameter
			// name.
			switch (dbParameter)
			{
				case "StorageSecondaryItemID": 
					return "StorageSecondaryItemID";

				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
