using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Turns the row returned by the lookup by ID into an InventoryUnitDetails.
	/// </summary>
	internal sealed class GetInventoryUnitDetailsByInventoryUnitDetailsIDFactory : IDomainObjectFactory<InventoryUnitDetails>
	{
		public InventoryUnitDetails Construct(IDataReader reader)
		{
			InventoryUnitDetails inventoryUnitDetails = new InventoryUnitDetails();
			// Every column read here must be in the result set, or GetOrdinal throws.
			int ordinal = reader.GetOrdinal("InventoryUnitDetailsID");
			// Null columns are skipped, leaving each property at its default.
			if (!reader.IsDBNull(ordinal))
			{
				inventoryUnitDetails.InventoryUnitDetailsID = reader.GetInt32(ordinal);
			}
			int ordinal2 = reader.GetOrdinal("InventoryID");
			if (!reader.IsDBNull(ordinal2))
			{
				inventoryUnitDetails.InventoryID = reader.GetInt32(ordinal2);
			}
			int ordinal3 = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal3))
			{
				inventoryUnitDetails.CreatedOn = new DateTime?(reader.GetDateTime(ordinal3));
			}
			int ordinal4 = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal4))
			{
				inventoryUnitDetails.CreatedBy = reader.GetString(ordinal4);
			}
			int ordinal5 = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal5))
			{
				inventoryUnitDetails.LastUpdatedBy = reader.GetString(ordinal5);
			}
			int ordinal6 = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal6))
			{
				inventoryUnitDetails.LastUpdatedOn = new DateTime?(reader.GetDateTime(ordinal6));
			}
			int ordinal7 = reader.GetOrdinal("DateDisposed");
			if (!reader.IsDBNull(ordinal7))
			{
				inventoryUnitDetails.DateDisposed = new DateTime?(reader.GetDateTime(ordinal7));
			}
			int ordinal8 = reader.GetOrdinal("DateOpened");
			if (!reader.IsDBNull(ordinal8))
			{
				inventoryUnitDetails.DateOpened = new DateTime?(reader.GetDateTime(ordinal8));
			}
			int ordinal9 = reader.GetOrdinal("DisposalMethod");
			if (!reader.IsDBNull(ordinal9))
			{
				inventoryUnitDetails.DisposalMethod = reader.GetString(ordinal9);
			}
			int ordinal10 = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinal10))
			{
				// Active keeps its default when the column is null.
				inventoryUnitDetails.Active = reader.GetBoolean(ordinal10);
			}
			int ordinal11 = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal11))
			{
				inventoryUnitDetails.Flags = new int?(reader.GetInt32(ordinal11));
			}
			return inventoryUnitDetails;
		}
	}
}
