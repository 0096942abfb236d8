/*
 * Builds a MasterConfigMapping from one row of a search result. It reads an RCount column in
 * addition to the ten mapping columns the other mapping factories read, eleven in all. Each column
 * is found by name and copied only when it is not DBNull, so column order is free. Every row
 * passed in must include RCount, or GetOrdinal throws. For that reason this factory only fits
 * result sets that carry that extra column.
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
    internal class GetMasterConfigMappingSearchFactory : IDomainObjectFactory<MasterConfigMapping>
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
            // A new object is created per row. Fields whose columns are DBNull keep the values
            // this constructor gives them.
            MasterConfigMapping masterConfigMapping = new MasterConfigMapping();
            
            // RCount is the only column here that the other MasterConfigMapping factories do not
            // read. Rows without it make GetOrdinal throw.
            int rCountColumnIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountColumnIndex))
            {
                // RCount is read as a 32-bit integer and is assigned only when the column is not
                // DBNull.
                masterConfigMapping.RCount = reader.GetInt32(rCountColumnIndex);
            }
            
            int sourceColumnIndex = reader.GetOrdinal("Source");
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
                // GetBoolean requires a boolean column. A value of any other type throws an
                // invalid cast rather than being converted.
                masterConfigMapping.Active = reader.GetBoolean(activeColumnIndex);
            }
            
            int flagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsColumnIndex))
            {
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
                // CreatedOn is read with GetDateTime. A DBNull value leaves the property
                // unassigned.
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
            
            // Every mapping built from the same search result gets its own RCount copy, taken from
            // that row.
            return masterConfigMapping;
        }

        #endregion
    }
}
