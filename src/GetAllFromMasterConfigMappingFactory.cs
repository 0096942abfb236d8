/*
 * Turns the current row of a data reader into a MasterConfigMapping. It looks up ten columns by
 * name and copies every non-null value onto the matching property. The caller advances the reader
 * and calls Construct once per row. The method keeps no state between calls, so one instance can
 * serve any number of rows. Column order in the result set does not matter, but each named column
 * must be present.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// <para>Represents a constructor for MasterConfigMapping domain objects.</para>
    /// </summary>
    internal class GetAllFromMasterConfigMappingFactory : IDomainObjectFactory<MasterConfigMapping>
    {
        #region Methods

        /// <summary>
        /// <para>Constructs a MasterConfigMapping for a single data row in a supplied IDataReader.</para>
        /// </summary>
        /// <param name="reader"><para>An IDataReader populated with the results of executing a 
        /// stored procedure against a database.</para></param>
        /// <returns><para>A fully constructed MasterConfigMapping.</para></returns>
        public MasterConfigMapping Construct(IDataReader reader)
        {
            // A new object is created on every call. Any column that comes back as DBNull leaves
            // its property at whatever value this constructor gives it.
            MasterConfigMapping masterConfigMapping = new MasterConfigMapping();
            
            // GetOrdinal resolves the column by name and is called again for every row. If the
            // result set has no Source column, this call throws instead of skipping the field.
            int sourceColumnIndex = reader.GetOrdinal("Source");
            // Null columns pass through only because of this IsDBNull guard. GetString throws on a
            // DBNull value, so each typed getter below sits behind the same check.
            if (!reader.IsDBNull(sourceColumnIndex))
            {
                masterConfigMapping.Source = reader.GetString(sourceColumnIndex);
            }
            
            int sourceIDColumnIndex = reader.GetOrdinal("SourceID");
            if (!reader.IsDBNull(sourceIDColumnIndex))
            {
                masterConfigMapping.SourceID = reader.GetString(sourceIDColumnIndex);
            }
            
            int targetColumnIndex = reader.GetOrdinal("Target");
            if (!reader.IsDBNull(targetColumnIndex))
            {
                masterConfigMapping.Target = reader.GetString(targetColumnIndex);
            }
            
            int targetIDColumnIndex = reader.GetOrdinal("TargetID");
            if (!reader.IsDBNull(targetIDColumnIndex))
            {
                masterConfigMapping.TargetID = reader.GetString(targetIDColumnIndex);
            }
            
            int activeColumnIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeColumnIndex))
            {
                // GetBoolean does not convert. An integer or string column here throws an invalid
                // cast.
                masterConfigMapping.Active = reader.GetBoolean(activeColumnIndex);
            }
            
            int flagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsColumnIndex))
            {
                // Flags is read as a 32-bit integer. This is the same Int32 type that
                // MasterConfigMappingInsertFactory sends for the flags parameter.
                masterConfigMapping.Flags = reader.GetInt32(flagsColumnIndex);
            }
            
            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumnIndex))
            {
                masterConfigMapping.CreatedBy = reader.GetString(createdByColumnIndex);
            }
            
            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumnIndex))
            {
                // CreatedOn and LastUpdatedOn are both read with GetDateTime, matching the
                // DbType.DateTime that the insert command uses for them.
                masterConfigMapping.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
            }
            
            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumnIndex))
            {
                masterConfigMapping.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
            }
            
            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
            {
                masterConfigMapping.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
            }
            
            return masterConfigMapping;
        }

        #endregion
    }
}
