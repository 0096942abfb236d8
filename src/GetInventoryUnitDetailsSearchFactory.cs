using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Turns one row of the paged search into an InventoryUnitDetails, including the RCount column.
	/// </summary>
	internal class GetInventoryUnitDetailsSearchFactory : IDomainObjectFactory<InventoryUnitDetails>
	{
		public InventoryUnitDetails Construct(IDataReader reader)
		{
            InventoryUnitDetails inventoryUnitDetails = new InventoryUnitDetails();
			// RCount is read from every row; the search result set must include it, or GetOrdinal
			// throws.
			int ordinal = reader.GetOrdinal("RCount");
			// Null columns are skipped and keep the entity defaults.
			if (!reader.IsDBNull(ordinal))
			{
				inventoryUnitDetails.RCount = reader.GetInt32(ordinal);
			}
			int ordinal2 = reader.GetOrdinal("InventoryUnitDetailsID");
			if (!reader.IsDBNull(ordinal2))
			{
				inventoryUnitDetails.InventoryUnitDetailsID = reader.GetInt32(ordinal2);
			}
			int ordinal3 = reader.GetOrdinal("InventoryID");
			if (!reader.IsDBNull(ordinal3))
			{
				inventoryUnitDetails.InventoryID = reader.GetInt32(ordinal3);
			}
			int ordinal4 = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal4))
			{
				inventoryUnitDetails.CreatedOn = new DateTime?(reader.GetDateTime(ordinal4));
			}
			int ordinal5 = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal5))
			{
				inventoryUnitDetails.CreatedBy = reader.GetString(ordinal5);
			}
			int ordinal6 = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal6))
			{
				inventoryUnitDetails.LastUpdatedBy = reader.GetString(ordinal6);
			}
			int ordinal7 = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal7))
			{
				inventoryUnitDetails.LastUpdatedOn = new DateTime?(reader.GetDateTime(ordinal7));
			}
			int ordinal8 = reader.GetOrdinal("DateDisposed");
			if (!reader.IsDBNull(ordinal8))
			{
				inventoryUnitDetails.DateDisposed = new DateTime?(reader.GetDateTime(ordinal8));
			}
			int ordinal9 = reader.GetOrdinal("DateOpened");
			if (!reader.IsDBNull(ordinal9))
			{
				inventoryUnitDetails.DateOpened = new DateTime?(reader.GetDateTime(ordinal9));
			}
			int ordinal10 = reader.GetOrdinal("DisposalMethod");
			if (!reader.IsDBNull(ordinal10))
			{
				inventoryUnitDetails.DisposalMethod = reader.GetString(ordinal10);
			}
			int ordinal11 = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinal11))
			{
				inventoryUnitDetails.Active = reader.GetBoolean(ordinal11);
			}
			int ordinal12 = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal12))
			{
				inventoryUnitDetails.Flags = new int?(reader.GetInt32(ordinal12));
			}
			return inventoryUnitDetails;
		}
	}
}
