/*
 * Turns the current row of an IDataReader into a new ContractSample, reading each column by name
 * and copying it into the matching property only when the column is not DBNull. A null column
 * leaves the property at whatever value the parameterless constructor gives it. Construct never
 * calls Read, so the caller advances the reader and Construct reads only the row it is positioned
 * on.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements IDomainObjectFactory&lt;ContractSample&gt; through a single Construct method and
    /// keeps no state, so one instance can build any number of rows.
    /// </summary>
    internal class ProcessManyContractSampleXMLFactory : IDomainObjectFactory<ContractSample>
    {
        #region Methods
    
        /// <summary>
        /// Populates a New ContractSample Entity with data from provided IDataReader
        /// </summary>
        /// <param name="reader"> Record Returned </param>
        /// <returns>A ContractSample object</returns>
        public ContractSample Construct(IDataReader reader)
        {
            ContractSample entity = new ContractSample();	
            // ordinal is reused for every column: each lookup resolves the column's position by
            // name, so the column order of the result set does not matter, but every named column
            // must be present.
            int ordinal;
            
            ordinal = reader.GetOrdinal("ContractSampleID");
            // The typed getters such as GetInt32 and GetString expect the column to hold that
            // type; the IsDBNull check comes first because these getters cannot return a database
            // null.
            if (!reader.IsDBNull(ordinal)) entity.ContractSampleID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(ordinal)) entity.ContractID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(ordinal)) entity.ProductID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("ProductGradeID");
            if (!reader.IsDBNull(ordinal)) entity.ProductGradeID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordinal)) entity.ClientSampleNo = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal)) entity.Description = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("SamplingPointID");
            if (!reader.IsDBNull(ordinal)) entity.SamplingPointID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(ordinal)) entity.SampleTypeID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(ordinal)) entity.Source = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("SampleMethod");
            if (!reader.IsDBNull(ordinal)) entity.SampleMethod = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("Accreditation");
            if (!reader.IsDBNull(ordinal)) entity.Accreditation = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal)) entity.Flags = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) entity.CreatedOn = reader.GetDateTime(ordinal);
            
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) entity.CreatedBy = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) entity.LastUpdatedOn = reader.GetDateTime(ordinal);
            
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) entity.LastUpdatedBy = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal)) entity.ActionRequired = reader.GetString(ordinal);
            
            // The entity is returned even when every column was DBNull, so the caller gets an
            // object with default values rather than null.
            return entity; 
        }

        #endregion
    }
}
