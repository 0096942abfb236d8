/*
 * Builds a MasterConfigItem from the current row of a GetMasterConfigItemSearch result. RCount is
 * read first, then the same fifteen item columns as the other readers. Each column is located by
 * name and assigned only when it is not DBNull, so null columns leave properties at their initial
 * values. The reader's position is left to the caller, which runs the row loop.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no state, so one instance can serve the whole result set.
    /// </summary>
    internal class GetMasterConfigItemSearchFactory : IDomainObjectFactory<MasterConfigItem>
    {
        public MasterConfigItem Construct(IDataReader reader)
        {
            MasterConfigItem newMasterConfigItem = new MasterConfigItem();

            // RCount is read on every row, so the search procedure must return it as a 32-bit
            // column in each row. If the column is missing, GetOrdinal throws before any item
            // field is set.
            int RCountOrdinal = reader.GetOrdinal("RCount");

            if (!reader.IsDBNull(RCountOrdinal))
            {
                newMasterConfigItem.RCount = reader.GetInt32(RCountOrdinal);
            }

            int masterConfigItemIDOrdinal = reader.GetOrdinal("MasterConfigItemID");

            if (!reader.IsDBNull(masterConfigItemIDOrdinal))
            {
                // The ID column must be 64-bit to suit GetInt64; a narrower column type throws
                // InvalidCastException on a SqlDataReader.
                newMasterConfigItem.MasterConfigItemID = reader.GetInt64(masterConfigItemIDOrdinal);
            }

            int nameOrdinal = reader.GetOrdinal("Name");

            if (!reader.IsDBNull(nameOrdinal))
            {
                newMasterConfigItem.Name = reader.GetString(nameOrdinal);
            }

            int descriptionOrdinal = reader.GetOrdinal("Description");

            if (!reader.IsDBNull(descriptionOrdinal))
            {
                newMasterConfigItem.Description = reader.GetString(descriptionOrdinal);
            }

            int masterConfigTypeIDOrdinal = reader.GetOrdinal("MasterConfigTypeID");

            if (!reader.IsDBNull(masterConfigTypeIDOrdinal))
            {
                newMasterConfigItem.MasterConfigTypeID = reader.GetInt32(masterConfigTypeIDOrdinal);
            }

            int masterConfigDataCategoryOrdinal = reader.GetOrdinal("MasterConfigDataCategory");

            if (!reader.IsDBNull(masterConfigDataCategoryOrdinal))
            {
                newMasterConfigItem.MasterConfigDataCategory = reader.GetString(masterConfigDataCategoryOrdinal);
            }

            int masterConfigDataOrdinal = reader.GetOrdinal("MasterConfigData");

            if (!reader.IsDBNull(masterConfigDataOrdinal))
            {
                newMasterConfigItem.MasterConfigData = reader.GetString(masterConfigDataOrdinal);
            }

            int masterConfigDataTypeOrdinal = reader.GetOrdinal("MasterConfigDataType");

            if (!reader.IsDBNull(masterConfigDataTypeOrdinal))
            {
                newMasterConfigItem.MasterConfigDataType = reader.GetString(masterConfigDataTypeOrdinal);
            }

            int activeOrdinal = reader.GetOrdinal("Active");

            if (!reader.IsDBNull(activeOrdinal))
            {
                // GetBoolean only succeeds on a column the reader reports as Boolean.
                newMasterConfigItem.Active = reader.GetBoolean(activeOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsOrdinal))
            {
                newMasterConfigItem.Flags = reader.GetInt32(flagsOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByOrdinal))
            {
                newMasterConfigItem.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnOrdinal))
            {
                newMasterConfigItem.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                newMasterConfigItem.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                newMasterConfigItem.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int locationIDOrdinal = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationIDOrdinal))
            {
                newMasterConfigItem.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");

            if (!reader.IsDBNull(divisionIDOrdinal))
            {
                // Sixteen columns in all are required here: RCount plus the fifteen item columns.
                // Dropping any one from the procedure's output makes every row fail.
                newMasterConfigItem.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }

            // The returned item does not record which columns were null, only which values were
            // present.
            return newMasterConfigItem;
        }
    }
}
