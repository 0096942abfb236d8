namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Using Directives

    using System;
    using System.Data;
    using System.Text;

    using Bravenor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    
    #endregion

    /// <summary>
    /// Maps one row of the GetSuiteInclusionExclusionElementSearch result set to an entity; every
    /// column read here must be present in that result, since GetOrdinal throws on a missing name.
    /// </summary>
    internal class GetSuiteInclusionExclusionElementSearchFactory : IDomainObjectFactory<BusinessEntities.SuiteInclusionExclusionElement>
    {
        #region IDomainObjectFactory<SuiteInclusionExclusionElement> Members

        /// <summary>
        /// Columns that are NULL are left at the entity's default value rather than set, so a NULL
        /// and an unset property look the same to callers.
        /// </summary>
        public BusinessEntities.SuiteInclusionExclusionElement Construct(IDataReader reader)
        {
            var businessEntity = new BusinessEntities.SuiteInclusionExclusionElement();
            
            // Ordinal of returned column
            int ordinal = reader.GetOrdinal("RCount");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                // RCount comes back on each row of the paged search, so every entity carries the
                // same figure rather than the list carrying it once.
                businessEntity.RCount = reader.GetInt32(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("SuiteInclusionExclusionElementID");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.SuiteInclusionExclusionElementID = reader.GetInt32(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("SchemeID");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.SchemeID = reader.GetInt32(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("JobID");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                // JobID is read as a 64-bit value; the column must be bigint or GetInt64 fails at
                // run time.
                businessEntity.JobID = reader.GetInt64(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("SpecType");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.SpecType = reader.GetString(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("ElementSymbol");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.ElementSymbol = reader.GetString(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("DetectionLimit");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.DetectionLimit = reader.GetString(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("ResultIncrement");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.ResultIncrement = reader.GetString(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("SignificantFigure");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.SignificantFigure = reader.GetInt32(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("UnitID");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.UnitID = reader.GetInt32(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("ReportedName");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.ReportedName = reader.GetString(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("Reported");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.Reported = reader.GetBoolean(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("Flags");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                // Flags is also read as 64-bit, matching the Int64 filter passed to the search
                // procedure.
                businessEntity.Flags = reader.GetInt64(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("CreatedOn");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.CreatedOn = reader.GetDateTime(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("CreatedBy");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.CreatedBy = reader.GetString(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("ModifiedOn");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.ModifiedOn = reader.GetDateTime(ordinal);
            }
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("ModifiedBy");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                businessEntity.ModifiedBy = reader.GetString(ordinal);
            }
            
            // These columns go through GetDataValue instead of the explicit ordinal and NULL check
            // used for the other columns; the nullable int and bool types let a NULL come back as
            // null.
            businessEntity.DisplayFormat = reader.GetDataValue<string>("DisplayFormat");
            businessEntity.ReportedDisplayFormat = reader.GetDataValue<string>("ReportedDisplayFormat");
            businessEntity.MinDLDisplay = reader.GetDataValue<string>("MinDLDisplay");
            businessEntity.MaxDLDisplay = reader.GetDataValue<string>("MaxDLDisplay");
            businessEntity.ReportedUnitID = reader.GetDataValue<int?>("ReportedUnitID");
            businessEntity.MinDL = reader.GetDataValue<string>("MinDL");
            businessEntity.MaxDL = reader.GetDataValue<string>("MaxDL");
            businessEntity.PrintWorkSheet = reader.GetDataValue<bool?>("PrintWorkSheet");
            
            // Ordinal of returned column
            ordinal = reader.GetOrdinal("ReportOrder");
            
            // Check if NULL value
            if (!reader.IsDBNull(ordinal))
            {
                // ReportOrder is read last, after the GetDataValue block, and keeps the same NULL
                // check used for the other columns.
                businessEntity.ReportOrder = reader.GetInt32(ordinal);
            }
            
            // The entity is built fresh for each row, so no state carries over between rows.
            return businessEntity;
        }

        #endregion
    }
}
