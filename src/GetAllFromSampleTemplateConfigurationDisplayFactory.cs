/*
 * Turns the current row of a data reader into a new SampleTemplateConfigurationDisplay entity, one
 * column at a time. Construct does not advance the reader: the caller positions it on a row and
 * calls Construct once for each row. Each column is looked up by name and checked for database
 * null. Only when it holds a value is it copied with a typed getter, so a null column leaves the
 * matching property at whatever the new entity starts with.
 */
using System;
using System.Data;
using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
/// Object factory class.
/// </summary>
	internal class GetAllFromSampleTemplateConfigurationDisplayFactory : IDomainObjectFactory<BusinessEntities.SampleTemplateConfigurationDisplay>
	{
		/// <summary>
		/// Reads eighteen named columns from the current row and returns a freshly built entity.
		/// Nothing beyond the current row is used, and the reader is neither advanced nor closed
		/// here.
		/// </summary>
		public BusinessEntities.SampleTemplateConfigurationDisplay Construct(IDataReader reader)
		{
			// A new entity is made on each call, so rows never share an instance, and any property
			// not set below keeps its initial value.
			BusinessEntities.SampleTemplateConfigurationDisplay sampleTemplateConfigurationDisplay = new BusinessEntities.SampleTemplateConfigurationDisplay();

                // Ordinals are resolved by column name, so the stored procedure's column order
                // does not matter. A missing column makes GetOrdinal fail for the whole row, even
                // if its value would have been null.
                int ordSampleTemplateConfigurationDisplayID = reader.GetOrdinal("SampleTemplateConfigurationDisplayID");
                if (!reader.IsDBNull(ordSampleTemplateConfigurationDisplayID))
                {
                  // The two identifier columns are read with GetInt64, so the result set must
                  // deliver them as 64-bit integers to match.
                  sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayID = reader.GetInt64(ordSampleTemplateConfigurationDisplayID);
                }
              
                int ordSampleTemplateConfigurationID = reader.GetOrdinal("SampleTemplateConfigurationID");
                if (!reader.IsDBNull(ordSampleTemplateConfigurationID))
                {
                  sampleTemplateConfigurationDisplay.SampleTemplateConfigurationID = reader.GetInt64(ordSampleTemplateConfigurationID);
                }
              
                int ordSampleTemplateConfigurationDisplayCategory = reader.GetOrdinal("SampleTemplateConfigurationDisplayCategory");
                if (!reader.IsDBNull(ordSampleTemplateConfigurationDisplayCategory))
                {
                  // Text columns such as the category, field name and caption are copied as they
                  // are with GetString. An empty string is kept as empty; only database null is
                  // skipped.
                  sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayCategory = reader.GetString(ordSampleTemplateConfigurationDisplayCategory);
                }
              
                int ordFieldName = reader.GetOrdinal("FieldName");
                if (!reader.IsDBNull(ordFieldName))
                {
                  sampleTemplateConfigurationDisplay.FieldName = reader.GetString(ordFieldName);
                }
              
                int ordCaption = reader.GetOrdinal("Caption");
                if (!reader.IsDBNull(ordCaption))
                {
                  sampleTemplateConfigurationDisplay.Caption = reader.GetString(ordCaption);
                }
              
                int ordSchemeID = reader.GetOrdinal("SchemeID");
                if (!reader.IsDBNull(ordSchemeID))
                {
                  // SchemeID, Sequence, LocationID and Flags are 32-bit reads, unlike the 64-bit
                  // identifiers above.
                  sampleTemplateConfigurationDisplay.SchemeID = reader.GetInt32(ordSchemeID);
                }
              
                // Value1 through Value4 are each checked on their own, so a row may fill any
                // subset of them. For example, Value1 and Value3 can be set while Value2 and
                // Value4 stay unset.
                int ordValue1 = reader.GetOrdinal("Value1");
                if (!reader.IsDBNull(ordValue1))
                {
                  sampleTemplateConfigurationDisplay.Value1 = reader.GetString(ordValue1);
                }
              
                int ordValue2 = reader.GetOrdinal("Value2");
                if (!reader.IsDBNull(ordValue2))
                {
                  sampleTemplateConfigurationDisplay.Value2 = reader.GetString(ordValue2);
                }
              
                int ordValue3 = reader.GetOrdinal("Value3");
                if (!reader.IsDBNull(ordValue3))
                {
                  sampleTemplateConfigurationDisplay.Value3 = reader.GetString(ordValue3);
                }
              
                int ordValue4 = reader.GetOrdinal("Value4");
                if (!reader.IsDBNull(ordValue4))
                {
                  sampleTemplateConfigurationDisplay.Value4 = reader.GetString(ordValue4);
                }
              
                int ordSequence = reader.GetOrdinal("Sequence");
                if (!reader.IsDBNull(ordSequence))
                {
                  sampleTemplateConfigurationDisplay.Sequence = reader.GetInt32(ordSequence);
                }
              
                int ordLocationID = reader.GetOrdinal("LocationID");
                if (!reader.IsDBNull(ordLocationID))
                {
                  sampleTemplateConfigurationDisplay.LocationID = reader.GetInt32(ordLocationID);
                }
              
                int ordFlags = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(ordFlags))
                {
                  sampleTemplateConfigurationDisplay.Flags = reader.GetInt32(ordFlags);
                }
              
                int ordActive = reader.GetOrdinal("Active");
                if (!reader.IsDBNull(ordActive))
                {
                  // Active is read as a boolean only when present. A null Active leaves the
                  // property at its initial value.
                  sampleTemplateConfigurationDisplay.Active = reader.GetBoolean(ordActive);
                }
              
                int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(ordLastUpdatedBy))
                {
                  sampleTemplateConfigurationDisplay.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
                }
              
                int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(ordLastUpdatedOn))
                {
                  // The audit columns follow the same null-skip rule. A row with a null
                  // LastUpdatedOn leaves that property unset while a non-null CreatedOn is still
                  // copied.
                  sampleTemplateConfigurationDisplay.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
                }
              
                int ordCreatedBy = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(ordCreatedBy))
                {
                  sampleTemplateConfigurationDisplay.CreatedBy = reader.GetString(ordCreatedBy);
                }
              
                int ordCreatedOn = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(ordCreatedOn))
                {
                  sampleTemplateConfigurationDisplay.CreatedOn = reader.GetDateTime(ordCreatedOn);
                }

                // The returned entity is never null; if every column is null it carries only its
                // initial values.
                return sampleTemplateConfigurationDisplay;
          }
	}
}
