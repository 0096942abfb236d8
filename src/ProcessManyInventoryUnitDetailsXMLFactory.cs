/*
 * Maps each row returned by the bulk XML procedure into an InventoryUnitDetails, copying only
 * non-null columns with the getter matching each column's type. Besides the stored columns it also
 * reads ActionRequired, so the procedure's result must include that column or GetOrdinal throws.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state, so one instance serves every row of the result.
    /// </summary>
    internal class ProcessManyInventoryUnitDetailsXMLFactory : IDomainObjectFactory<InventoryUnitDetails>
    {
        /// <summary>
        /// Works on the reader's current row only; advancing the reader between calls is the
        /// caller's job.
        /// </summary>
        public InventoryUnitDetails Construct(IDataReader reader)
        {
            var inventoryUnitDetails = new InventoryUnitDetails();

			// Columns are found by name, not position, so their order in the result does not
			// matter.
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
				inventoryUnitDetails.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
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
				inventoryUnitDetails.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			int dateDisposedOrdinal = reader.GetOrdinal("DateDisposed");
			if (!reader.IsDBNull(dateDisposedOrdinal))
			{
				inventoryUnitDetails.DateDisposed = reader.GetDateTime(dateDisposedOrdinal);
			}

			int dateOpenedOrdinal = reader.GetOrdinal("DateOpened");
			if (!reader.IsDBNull(dateOpenedOrdinal))
			{
				inventoryUnitDetails.DateOpened = reader.GetDateTime(dateOpenedOrdinal);
			}

			int disposalMethodOrdinal = reader.GetOrdinal("DisposalMethod");
			if (!reader.IsDBNull(disposalMethodOrdinal))
			{
				inventoryUnitDetails.DisposalMethod = reader.GetString(disposalMethodOrdinal);
			}

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				// Active is copied only when non-null, so a null leaves the property at the value
				// a new InventoryUnitDetails has.
				inventoryUnitDetails.Active = reader.GetBoolean(activeOrdinal);
			}

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				inventoryUnitDetails.Flags = reader.GetInt32(flagsOrdinal);
			}

			// ActionRequired is read as a string and, like the other columns, is left untouched
			// when null.
			int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequiredOrdinal))
			{
				inventoryUnitDetails.ActionRequired = reader.GetString(actionRequiredOrdinal);
			}

            return inventoryUnitDetails;
        }
    }
}
