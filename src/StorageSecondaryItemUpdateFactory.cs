/*
 * Builds the update command for a StorageSecondaryItem, and maps the procedure's parameter names
 * back to entity properties when the procedure reports a validation error. The entity's key goes
 * in as an ordinary input parameter alongside the same eight values the insert command sends.
 * There is no output parameter, and nothing is written back to the entity after execution.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class StorageSecondaryItemUpdateFactory : IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem>
	{
		public StorageSecondaryItemUpdateFactory()
        { }

		// Warning disabled as database manager is disposed after usage.
		#pragma warning disable CA2000
		public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem storageSecondaryItem)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateStorageSecondaryItem");

			// The key selects the row to change and is passed without any check here.
			db.AddInParameter(command, "storageSecondaryItemID", System.Data.DbType.Int64, storageSecondaryItem.StorageSecondaryItemID);
			// As in the insert command, a null name, a missing sequence number or missing flags
			// use the overload that adds the parameter without a value.
			if (storageSecondaryItem.StorageSecondaryItemName == null)
			    db.AddInParameter(command, "storageSecondaryItemName", System.Data.DbType.String);
			else
				db.AddInParameter(command, "storageSecondaryItemName", System.Data.DbType.String, storageSecondaryItem.StorageSecondaryItemName);
			// These five values are bound without a null check.
			db.AddInParameter(command, "jobID", System.Data.DbType.Int64, storageSecondaryItem.JobID);
			db.AddInParameter(command, "sampleID", System.Data.DbType.Int64, storageSecondaryItem.SampleID);
			db.AddInParameter(command, "materialTypeID", System.Data.DbType.Int32, storageSecondaryItem.MaterialTypeID);
			db.AddInParameter(command, "orginalStorageItemID", System.Data.DbType.Int64, storageSecondaryItem.OrginalStorageItemID);
			db.AddInParameter(command, "currentStorageItemID", System.Data.DbType.Int64, storageSecondaryItem.CurrentStorageItemID);
			if (! storageSecondaryItem.StorageItemSeqNo.HasValue) 
			    db.AddInParameter(command, "storageItemSeqNo", System.Data.DbType.Int32);
			else
					db.AddInParameter(command, "storageItemSeqNo", System.Data.DbType.Int32, storageSecondaryItem.StorageItemSeqNo);
			if (! storageSecondaryItem.Flags.HasValue) 
			    db.AddInParameter(command, "flags", System.Data.DbType.Int32);
			else
					db.AddInParameter(command, "flags", System.Data.DbType.Int32, storageSecondaryItem.Flags);

			return command;
		}
		#pragma warning restore CA2000

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The names match the insert factory's exactly. A validation error naming
			// "materialTypeID", for example, reports property MaterialTypeID, and any other
			// spelling throws ArgumentException.
			switch (dbParameter)
			{
				case "storageSecondaryItemID":
					return "StorageSecondaryItemID";
				case "storageSecondaryItemName":
					return "StorageSecondaryItemName";
				case "jobID":
					return "JobID";
				case "sampleID":
					return "SampleID";
				case "materialTypeID":
					return "MaterialTypeID";
				case "orginalStorageItemID":
					return "OrginalStorageItemID";
				case "currentStorageItemID":
					return "CurrentStorageItemID";
				case "storageItemSeqNo":
					return "StorageItemSeqNo";
				case "flags":
					return "Flags";

				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
