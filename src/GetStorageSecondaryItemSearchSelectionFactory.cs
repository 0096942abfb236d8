/*
 * Builds the search procedure command from a GetStorageSecondaryItemSearchIdentity, and maps the
 * procedure's parameter names back to property names for validation errors. Eight filter values
 * and three paging or sort values are passed straight through, nulls included, so the procedure
 * decides what an absent criterion means. The names in the switch must stay in step with the
 * parameters added to the command.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
   	internal sealed class GetStorageSecondaryItemSearchSelectionFactory : ISelectionFactory<GetStorageSecondaryItemSearchIdentity>
	{
		public GetStorageSecondaryItemSearchSelectionFactory()
        { }

		// Warning disabled as database manager is disposed after usage.
		#pragma warning disable CA2000
	    public DbCommand ConstructSelectCommand(Database db, GetStorageSecondaryItemSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetStorageSecondaryItemSearch");
			// Each property is bound as it stands, and a null property becomes a parameter with a
			// null value. The DbType sets how the value is sent: Int64 for IDs, Int32 for material
			// type, sequence number and paging values, String for name and sort.
			db.AddInParameter(command,"storageSecondaryItemID", System.Data.DbType.Int64, domainObject.StorageSecondaryItemID);
			db.AddInParameter(command,"storageSecondaryItemName", System.Data.DbType.String, domainObject.StorageSecondaryItemName);
			db.AddInParameter(command,"jobID", System.Data.DbType.Int64, domainObject.JobID);
			db.AddInParameter(command,"sampleID", System.Data.DbType.Int64, domainObject.SampleID);
			db.AddInParameter(command,"materialTypeID", System.Data.DbType.Int32, domainObject.MaterialTypeID);
			db.AddInParameter(command,"orginalStorageItemID", System.Data.DbType.Int64, domainObject.OrginalStorageItemID);
			db.AddInParameter(command,"currentStorageItemID", System.Data.DbType.Int64, domainObject.CurrentStorageItemID);
			db.AddInParameter(command,"storageItemSeqNo", System.Data.DbType.Int32, domainObject.StorageItemSeqNo);
			db.AddInParameter(command,"currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command,"pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			// sortBy reaches the procedure as an ordinary string parameter; no SQL text is built
			// from it here.
			db.AddInParameter(command,"sortBy", System.Data.DbType.String, domainObject.SortBy);
			return command;
		}
		#pragma warning restore CA2000

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Keys are the camel-case parameter names used above, and the result is the PascalCase
			// property name; for example "currentPage" becomes "CurrentPage". Unknown or
			// differently cased names throw ArgumentException.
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
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";


				default: 
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
