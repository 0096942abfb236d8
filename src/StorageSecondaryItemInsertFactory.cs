/*
 * Builds the insert command for a StorageSecondaryItem and, after the command has run, copies the
 * key the procedure generated back onto the entity. Eight input parameters carry the entity's
 * values and one Int64 output parameter receives the new key. ConstructInsertCommand must
 * therefore run first, and SetNewID only after execution. The name map covers all nine parameter
 * names, the output one included.
 */
using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class StorageSecondaryItemInsertFactory : IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem>
	{
		public StorageSecondaryItemInsertFactory()
        { }

		// Warning disabled as database manager is disposed after usage.
		#pragma warning disable CA2000
		public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem storageSecondaryItem)
		{
			DbCommand command = db.GetStoredProcCommand("InsertStorageSecondaryItem");
			// A null name, a StorageItemSeqNo without a value and Flags without a value each use
			// the overload that adds the parameter without supplying a value, instead of passing
			// the null itself.
			if (storageSecondaryItem.StorageSecondaryItemName == null) 
			    db.AddInParameter(command, "storageSecondaryItemName", System.Data.DbType.String);
			else
					db.AddInParameter(command, "storageSecondaryItemName", System.Data.DbType.String, storageSecondaryItem.StorageSecondaryItemName);
				// These five values are passed as they stand, with no null check.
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
			// Size 8 is the byte width of an Int64. The procedure writes the new key into this
			// output parameter.
			db.AddOutParameter(command, "storageSecondaryItemID", System.Data.DbType.Int64, 8);

			return command;
		}
		#pragma warning restore CA2000

		/// <summary>
		/// Must be called only after the insert command has executed; before that, the output
		/// parameter holds no key.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem storageSecondaryItem)
		{
			// The cast unboxes the value, so a DBNull or a non-Int64 value throws
			// InvalidCastException, and the entity's key is then left unchanged.
			Int64 storageSecondaryItemID = (Int64)db.GetParameterValue(command, "StorageSecondaryItemID");
			storageSecondaryItem.StorageSecondaryItemID = storageSecondaryItemID;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// For example, a validation error naming "flags" maps to "Flags", while a name in any
			// other case throws ArgumentException.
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
