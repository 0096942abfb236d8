/*
 * Fills a new StorageMaterialType from the reader's current row for a lookup by ID, reading the
 * same ten columns as the other StorageMaterialType row factories. Every column goes through
 * GetOrdinal, IsDBNull and a typed getter, and null columns are left unset.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetStorageMaterialTypeByStorageMaterialTypeIDFactory : IDomainObjectFactory<StorageMaterialType>
	{
		public StorageMaterialType Construct(IDataReader reader)
		{
			StorageMaterialType storageMaterialType = new StorageMaterialType();

			int rowIndex;

			// Looking columns up by name lets the procedure return them in any order. A column
			// absent from the result makes GetOrdinal throw IndexOutOfRangeException.
			rowIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(rowIndex))
			{
				storageMaterialType.CreatedBy = reader.GetString(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(rowIndex))
			{
				storageMaterialType.CreatedOn = reader.GetDateTime(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(rowIndex))
			{
				storageMaterialType.Flags = reader.GetInt32(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(rowIndex))
			{
				storageMaterialType.LastUpdatedBy = reader.GetString(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(rowIndex))
			{
				storageMaterialType.LastUpdatedOn = reader.GetDateTime(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageMaterialType.LocationID = reader.GetInt32(rowIndex);
			}
			
			// A row with a null key still returns an object, with StorageMaterialTypeID left as
			// constructed.
			rowIndex = reader.GetOrdinal("StorageMaterialTypeID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageMaterialType.StorageMaterialTypeID = reader.GetInt32(rowIndex);
			}
			
			// StorageMaterialName is the column; StorageMaterialTypeName is the property it fills.
			rowIndex = reader.GetOrdinal("StorageMaterialName");
			if (!reader.IsDBNull(rowIndex))
			{
				storageMaterialType.StorageMaterialTypeName = reader.GetString(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(rowIndex))
			{
				storageMaterialType.Active = reader.GetBoolean(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("Abbreviation");
			if (!reader.IsDBNull(rowIndex))
			{
				storageMaterialType.Abbreviation = reader.GetString(rowIndex);
			}
			
			return storageMaterialType;
		}
    }
}
