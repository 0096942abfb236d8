/*
 * Maps the current reader row to a new SampleTemplateConfigurationFilter for the result of the
 * lookup by filter ID, reading the same fifteen columns with the same getters as the get-all
 * reader factory. Each column is located by name and skipped when NULL; otherwise it is read with
 * the getter that matches its type, so a NULL leaves the property at its constructed default. The
 * reader is not advanced here; the caller positions it on the row first.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterIDFactory : IDomainObjectFactory<SampleTemplateConfigurationFilter>
    {
        /// <summary>
        /// Columns are found by name afresh on each call, so their order in the result set is free,
        /// but all fifteen names must exist or GetOrdinal throws IndexOutOfRangeException.
        /// </summary>
        public SampleTemplateConfigurationFilter Construct(IDataReader reader)
        {
            var newSampleTemplateConfigurationFilter = new SampleTemplateConfigurationFilter();
            var orginal_sampleTemplateConfigurationFilterID = reader.GetOrdinal("SampleTemplateConfigurationFilterID");

            // The NULL test comes before the getter for every column, so a NULL ID leaves
            // SampleTemplateConfigurationFilterID as constructed instead of failing the whole
            // read.
            if (!reader.IsDBNull(orginal_sampleTemplateConfigurationFilterID))
                newSampleTemplateConfigurationFilter.SampleTemplateConfigurationFilterID = reader.GetInt32(orginal_sampleTemplateConfigurationFilterID);

            // This column is read with GetInt64, unlike the Int32 filter ID above, so the
            // procedure must return it as a 64-bit integer for the getter to accept it.
            var orginal_sampleTemplateConfigurationID = reader.GetOrdinal("SampleTemplateConfigurationID");

            if (!reader.IsDBNull(orginal_sampleTemplateConfigurationID))
                newSampleTemplateConfigurationFilter.SampleTemplateConfigurationID = reader.GetInt64(orginal_sampleTemplateConfigurationID);

            var orginal_category = reader.GetOrdinal("Category");

            if (!reader.IsDBNull(orginal_category))
                newSampleTemplateConfigurationFilter.Category = reader.GetString(orginal_category);

            var orginal_field = reader.GetOrdinal("Field");

            if (!reader.IsDBNull(orginal_field))
                newSampleTemplateConfigurationFilter.Field = reader.GetString(orginal_field);

            var orginal_operator = reader.GetOrdinal("Operator");

            if (!reader.IsDBNull(orginal_operator))
                newSampleTemplateConfigurationFilter.Operator = reader.GetString(orginal_operator);

            var orginal_value = reader.GetOrdinal("Value");

            if (!reader.IsDBNull(orginal_value))
                newSampleTemplateConfigurationFilter.Value = reader.GetString(orginal_value);

            var orginal_sequence = reader.GetOrdinal("Sequence");

            if (!reader.IsDBNull(orginal_sequence))
                newSampleTemplateConfigurationFilter.Sequence = reader.GetInt32(orginal_sequence);

            var orginal_andOr = reader.GetOrdinal("AndOr");

            if (!reader.IsDBNull(orginal_andOr))
                newSampleTemplateConfigurationFilter.AndOr = reader.GetString(orginal_andOr);

            var orginal_locationID = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(orginal_locationID))
                newSampleTemplateConfigurationFilter.LocationID = reader.GetInt32(orginal_locationID);

            var orginal_flags = reader.GetOrdinal("Flags");

            // Flags is copied as a plain Int32; no individual bits are examined here.
            if (!reader.IsDBNull(orginal_flags))
                newSampleTemplateConfigurationFilter.Flags = reader.GetInt32(orginal_flags);

            var orginal_active = reader.GetOrdinal("Active");

            if (!reader.IsDBNull(orginal_active))
                newSampleTemplateConfigurationFilter.Active = reader.GetBoolean(orginal_active);

            var orginal_lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(orginal_lastUpdatedBy))
                newSampleTemplateConfigurationFilter.LastUpdatedBy = reader.GetString(orginal_lastUpdatedBy);

            // LastUpdatedOn and CreatedOn are read with GetDateTime, so those columns must hold
            // date-time values when they are not NULL.
            var orginal_lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(orginal_lastUpdatedOn))
                newSampleTemplateConfigurationFilter.LastUpdatedOn = reader.GetDateTime(orginal_lastUpdatedOn);

            var orginal_createdBy = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(orginal_createdBy))
                newSampleTemplateConfigurationFilter.CreatedBy = reader.GetString(orginal_createdBy);

            var orginal_createdOn = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(orginal_createdOn))
                newSampleTemplateConfigurationFilter.CreatedOn = reader.GetDateTime(orginal_createdOn);

            // The object is returned even if every column was NULL; whether the reader was on a
            // row at all is settled by the caller before this method runs.
            return newSampleTemplateConfigurationFilter;
        }
    }
}
