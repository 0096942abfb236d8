/*
 * Maps the current row of a data reader onto a new SampleTemplateConfiguration, reading the same
 * ten columns by name as the get-all row factory, with the same null handling. The reader must
 * already be positioned on a row, because Construct does not call Read. A column holding database
 * null is skipped, so its property keeps the value set when the object was created. A column
 * absent from the result set makes GetOrdinal throw.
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
    /// Sealed, unlike the get-all row factory, but its Construct body is the same column-by-column
    /// copy.
    /// </summary>
    internal sealed class GetSampleTemplateConfigurationBySampleTemplateConfigurationIDFactory : IDomainObjectFactory<SampleTemplateConfiguration>
    {
        #region IDomainObjectFactory<SampleTemplateConfiguration> Members

        public SampleTemplateConfiguration Construct(IDataReader reader)
        {
            SampleTemplateConfiguration sampleTemplateConfiguration = new SampleTemplateConfiguration();


            int sampleTemplateConfigurationIDIndex = reader.GetOrdinal("SampleTemplateConfigurationID");

            // IsDBNull is checked before every typed read because calling GetInt64 or GetString on
            // a null value throws instead of returning null.
            if (!reader.IsDBNull(sampleTemplateConfigurationIDIndex))
            {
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
                // LocationID and Flags come back as 32-bit integers, unlike the 64-bit
                // configuration ID.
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
                // The two timestamp columns are read with GetDateTime, while the audit user
                // columns beside them are plain strings.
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


            // A row whose columns are all null still yields an object, only with nothing copied
            // into it.
            return sampleTemplateConfiguration;
        }

         #endregion
    }
    #endregion
}
