using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Turns one row of the get-all result into an InventoryUnitDetails.
	/// </summary>
	internal class GetAllFromInventoryUnitDetailsFactory : IDomainObjectFactory<InventoryUnitDetails>
	{
		public InventoryUnitDetails Construct(IDataReader reader)
		{
            InventoryUnitDetails inventoryUnitDetails = new InventoryUnitDetails();
			// GetOrdinal throws if the result set lacks the column, so the procedure must return
			// every column read here.
			int ordinal = reader.GetOrdinal("InventoryUnitDetailsID");
			// On DBNull the property keeps its default from the constructor.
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
				// Active is read only when not null; a null column leaves the default.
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
