/*
 * Builds one SampleTemplateConfiguration from the current row of a data reader by copying ten
 * columns into the matching properties. The caller must already have moved the reader onto a row.
 * Construct never advances it, so it is called once per row by whatever loop drives the reader.
 * Each column is found by name and checked for database null before a typed getter reads it, so a
 * null column leaves its property at the value the new object had after construction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
    #region SampleTemplateConfigurationFactory
    /// <summary>
    /// Implements IDomainObjectFactory so generic data-access code can hand it a reader and receive
    /// a populated entity.
    /// </summary>
    internal class GetAllFromSampleTemplateConfigurationFactory : IDomainObjectFactory<SampleTemplateConfiguration>
    {
        #region IDomainObjectFactory<SampleTemplateConfiguration> Members

        public SampleTemplateConfiguration Construct(IDataReader reader)
        {
            SampleTemplateConfiguration sampleTemplateConfiguration = new SampleTemplateConfiguration();


            // GetOrdinal runs again on every call, so the column order of the result set does not
            // matter. A column name missing from the result set throws IndexOutOfRangeException.
            int sampleTemplateConfigurationIDIndex = reader.GetOrdinal("SampleTemplateConfigurationID");

            if (!reader.IsDBNull(sampleTemplateConfigurationIDIndex))
            {
                // The ID is read as a 64-bit integer, while LocationID and Flags below are read as
                // 32-bit, so the typed getters expect those stored types.
                sampleTemplateConfiguration.SampleTemplateConfigurationID = reader.GetInt64(sampleTemplateConfigurationIDIndex);
            }

            int sampleTemplateConfigurationNameIndex = reader.GetOrdinal("SampleTemplateConfigurationName");

            if (!reader.IsDBNull(sampleTemplateConfigurationNameIndex))
            {
                sampleTemplateConfiguration.SampleTemplateConfigurationName = reader.GetString(sampleTemplateConfigurationNameIndex);
            }

            int sampleTemplateConfigurationDescriptionIndex = reader.GetOrdinal("SampleTemplateConfigurationDescription");

            if (!reader.IsDBNull(sampleTemplateConfigurationDescriptionIndex))
            {
                sampleTemplateConfiguration.SampleTemplateConfigurationDescription = reader.GetString(sampleTemplateConfigurationDescriptionIndex);
            }

            int locationIDIndex = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationIDIndex))
            {
                sampleTemplateConfiguration.LocationID = reader.GetInt32(locationIDIndex);
            }

            int flagsIndex = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsIndex))
            {
                sampleTemplateConfiguration.Flags = reader.GetInt32(flagsIndex);
            }

            int activeIndex = reader.GetOrdinal("Active");

            if (!reader.IsDBNull(activeIndex))
            {
                // Active is copied only when the column holds a value, so a null Active keeps
                // whatever value the property already had.
                sampleTemplateConfiguration.Active = reader.GetBoolean(activeIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                sampleTemplateConfiguration.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                sampleTemplateConfiguration.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByIndex))
            {
                sampleTemplateConfiguration.CreatedBy = reader.GetString(createdByIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnIndex))
            {
                sampleTemplateConfiguration.CreatedOn = reader.GetDateTime(createdOnIndex);
            }


            // The object is returned even if every column was null, in which case this method has
            // set none of its properties.
            return sampleTemplateConfiguration;
        }

         #endregion
    }
    #endregion
}
