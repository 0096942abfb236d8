/*
 * Maps one result row of the lookup-by-ID procedure into a new InventoryUnitDetails, using the
 * same eleven columns and null handling as the get-all row factory. A column holding DB null is
 * skipped, so the matching property keeps the value the new object starts with; the nullable dates
 * and Flags are wrapped explicitly when present. The caller must have advanced the reader to a row
 * before calling Construct, which never calls Read itself.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetInventoryUnitDetailsByInventoryUnitDetailsIDFactory : IDomainObjectFactory<InventoryUnitDetails>
	{
		public InventoryUnitDetails Construct(IDataReader reader)
		{
			InventoryUnitDetails inventoryUnitDetails = new InventoryUnitDetails();
			// Every named column must be present in the result set; the ordinal lookup fails for a
			// missing one instead of leaving the property unset.
			int inventoryUnitDetailsIDOrdinal = reader.GetOrdinal("InventoryUnitDetailsID");
			if (!reader.IsDBNull(inventoryUnitDetailsIDOrdinal))
			{
				inventoryUnitDetails.InventoryUnitDetailsID = reader.GetInt32(inventoryUnitDetailsIDOrdinal);
			}
			int inventoryIDOrdinal = reader.GetOrdinal("InventoryID");
			if (!reader.IsDBNull(inventoryIDOrdinal))
			{
				inventoryUnitDetails.InventoryID = reader.GetInt32(inventoryIDOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				inventoryUnitDetails.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				// String columns are copied as returned, so an empty string stays empty; only DB
				// null leaves the property untouched.
				inventoryUnitDetails.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				inventoryUnitDetails.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				inventoryUnitDetails.LastUpdatedOn = new DateTime?(reader.GetDateTime(lastUpdatedOnOrdinal));
			}
			int dateDisposedOrdinal = reader.GetOrdinal("DateDisposed");
			if (!reader.IsDBNull(dateDisposedOrdinal))
			{
				inventoryUnitDetails.DateDisposed = new DateTime?(reader.GetDateTime(dateDisposedOrdinal));
			}
			int dateOpenedOrdinal = reader.GetOrdinal("DateOpened");
			if (!reader.IsDBNull(dateOpenedOrdinal))
			{
				inventoryUnitDetails.DateOpened = new DateTime?(reader.GetDateTime(dateOpenedOrdinal));
			}
			int disposalMethodOrdinal = reader.GetOrdinal("DisposalMethod");
			if (!reader.IsDBNull(disposalMethodOrdinal))
			{
				inventoryUnitDetails.DisposalMethod = reader.GetString(disposalMethodOrdinal);
			}
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				inventoryUnitDetails.Active = reader.GetBoolean(activeOrdinal);
			}
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				inventoryUnitDetails.Flags = new int?(reader.GetInt32(flagsOrdinal));
			}
			return inventoryUnitDetails;
		}
	}
}
