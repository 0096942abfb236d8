/*
 * Reads one row of a result set into a MasterConfigItem. It looks up sixteen columns by name and
 * assigns each one that is not DBNull. These are the fifteen columns the item update command
 * writes plus ActionRequired, which that update command does not send. Each typed getter matches
 * the DbType the update command uses for the same column, for example Int64 for the identifier and
 * Int16 for the division. Construct reads only the current row and keeps no state, so the caller
 * drives the reader and calls it once per row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// <para>Represents a constructor for MasterConfigItem domain objects.</para>
    /// </summary>
    internal class ProcessManyMasterConfigItemXMLFactory : IDomainObjectFactory<MasterConfigItem>
    {
        #region Methods

        /// <summary>
        /// <para>Constructs a MasterConfigItem for a single data row in a supplied IDataReader.</para>
        /// </summary>
        /// <param name="reader"><para>An IDataReader populated with the results of executing a 
        /// stored procedure against a database.</para></param>
        /// <returns><para>A fully constructed MasterConfigItem.</para></returns>
        public MasterConfigItem Construct(IDataReader reader)
        {
            // Columns that come back as DBNull leave their properties at whatever a new
            // MasterConfigItem starts with.
            MasterConfigItem masterConfigItem = new MasterConfigItem();

            // GetOrdinal looks the column up by name on every call. A result set without
            // MasterConfigItemID makes it throw.
            int masterConfigItemIDColumnIndex = reader.GetOrdinal("MasterConfigItemID");
            if (!reader.IsDBNull(masterConfigItemIDColumnIndex))
            {
                // The identifier is read with GetInt64. A column of a narrower integer type makes
                // this getter throw instead of widening.
                masterConfigItem.MasterConfigItemID = reader.GetInt64(masterConfigItemIDColumnIndex);
            }

            int nameColumnIndex = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(nameColumnIndex))
            {
                masterConfigItem.Name = reader.GetString(nameColumnIndex);
            }

            int descriptionColumnIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionColumnIndex))
            {
                masterConfigItem.Description = reader.GetString(descriptionColumnIndex);
            }

            int masterConfigTypeIDColumnIndex = reader.GetOrdinal("MasterConfigTypeID");
            if (!reader.IsDBNull(masterConfigTypeIDColumnIndex))
            {
                // MasterConfigTypeID is read as Int32, matching the Int32 type the update command
                // sends for it.
                masterConfigItem.MasterConfigTypeID = reader.GetInt32(masterConfigTypeIDColumnIndex);
            }

            int masterConfigDataCategoryColumnIndex = reader.GetOrdinal("MasterConfigDataCategory");
            if (!reader.IsDBNull(masterConfigDataCategoryColumnIndex))
            {
                masterConfigItem.MasterConfigDataCategory = reader.GetString(masterConfigDataCategoryColumnIndex);
            }

            int masterConfigDataColumnIndex = reader.GetOrdinal("MasterConfigData");
            if (!reader.IsDBNull(masterConfigDataColumnIndex))
            {
                masterConfigItem.MasterConfigData = reader.GetString(masterConfigDataColumnIndex);
            }

            int masterConfigDataTypeColumnIndex = reader.GetOrdinal("MasterConfigDataType");
            if (!reader.IsDBNull(masterConfigDataTypeColumnIndex))
            {
                masterConfigItem.MasterConfigDataType = reader.GetString(masterConfigDataTypeColumnIndex);
            }

            int activeColumnIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeColumnIndex))
            {
                // Active is assigned only when the column is not DBNull. The reader value must be
                // a boolean.
                masterConfigItem.Active = reader.GetBoolean(activeColumnIndex);
            }

            int flagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsColumnIndex))
            {
                masterConfigItem.Flags = reader.GetInt32(flagsColumnIndex);
            }

            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumnIndex))
            {
                masterConfigItem.CreatedBy = reader.GetString(createdByColumnIndex);
            }

            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumnIndex))
            {
                masterConfigItem.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
            }

            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumnIndex))
            {
                masterConfigItem.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
            }

            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
            {
                masterConfigItem.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
            }

            int locationIDColumnIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDColumnIndex))
            {
                // LocationID is read as Int32. The update command sends it without a null check,
                // but here a DBNull is still skipped.
                masterConfigItem.LocationID = reader.GetInt32(locationIDColumnIndex);
            }

            int divisionIDColumnIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDColumnIndex))
            {
                // DivisionID is read with GetInt16 to match the Int16 the update command uses. A
                // column of a wider integer type throws here.
                masterConfigItem.DivisionID = reader.GetInt16(divisionIDColumnIndex);
            }

            // ActionRequired must be present in every row this factory reads, or GetOrdinal
            // throws.
            int actionRequiredIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredIndex))
            {
                // ActionRequired is read as a string and assigned only when the column is not
                // DBNull.
                masterConfigItem.ActionRequired = reader.GetString(actionRequiredIndex);
            }

            // The item holds only what this row carried. Properties whose columns were DBNull stay
            // at their initial values.
            return masterConfigItem;
        }

        #endregion
    }
}
