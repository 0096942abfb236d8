/*
 * Builds the delete command for one secondary storage item by its key. It also maps the command's
 * parameter name back to the property name for validation errors raised by the procedure.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class StorageSecondaryItemDeleteFactory : IDeleteFactory<Int64>
	{
		public StorageSecondaryItemDeleteFactory()
        { }

		// Warning disabled as database manager is disposed after usage.
		#pragma warning disable CA2000
		public DbCommand ConstructDeleteCommand(Database db, Int64 StorageSecondaryItemID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteStorageSecondaryItem");
			// The key is the only parameter. Its capitalised name must match the case label in the
			// switch below, because the comparison is case-sensitive.
			db.AddInParameter(command, "StorageSecondaryItemID", System.Data.DbType.Int64, StorageSecondaryItemID);
			return command;
		}
		#pragma warning restore CA2000

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
				// Any name other than "StorageSecondaryItemID" throws ArgumentException, with the
				// name as the parameter name.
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
