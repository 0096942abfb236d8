/*
 * Maps the current row of a search result into a new
 * SampleTemplateConfigurationDisplayElementSymbol entity. Besides the entity's own columns, each
 * row carries RCount, which is copied onto the entity like any other column. Every column is found
 * by name, skipped when database null, and otherwise read with a getter of fixed width. The search
 * procedure must therefore return all thirteen named columns. Construct handles one row per call
 * and leaves moving the reader to the caller.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
/// Object factory class.
/// </summary>
	internal class GetSampleTemplateConfigurationDisplayElementSymbolSearchFactory : IDomainObjectFactory<BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol>
	{
		/// <summary>
		/// Returns a fresh entity filled from the current row only; the reader is neither advanced
		/// nor closed.
		/// </summary>
		public BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol Construct(IDataReader reader)
		{
			BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol = new BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol();

                // RCount comes from the result set itself rather than being counted here, and is
                // read as a 32-bit integer.
                int ordRCount = reader.GetOrdinal("RCount");
                if (!reader.IsDBNull(ordRCount))
                {
                  sampleTemplateConfigurationDisplayElementSymbol.RCount = reader.GetInt32(ordRCount);
                }
              
                int ordSampleTemplateConfigurationDisplayElementSymbolID = reader.GetOrdinal("SampleTemplateConfigurationDisplayElementSymbolID");
                if (!reader.IsDBNull(ordSampleTemplateConfigurationDisplayElementSymbolID))
                {
                  // The entity's own identifier is 32-bit, while the parent display identifier
                  // below is 64-bit. This matches the Int32 and Int64 parameters that the insert,
                  // update and delete factories send.
                  sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayElementSymbolID = reader.GetInt32(ordSampleTemplateConfigurationDisplayElementSymbolID);
                }
              
                int ordSampleTemplateConfigurationDisplayID = reader.GetOrdinal("SampleTemplateConfigurationDisplayID");
                if (!reader.IsDBNull(ordSampleTemplateConfigurationDisplayID))
                {
                  sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayID = reader.GetInt64(ordSampleTemplateConfigurationDisplayID);
                }
              
                int ordElementSymbol = reader.GetOrdinal("ElementSymbol");
                if (!reader.IsDBNull(ordElementSymbol))
                {
                  // ElementSymbol and Caption are copied as text. An empty string is kept; only
                  // database null is skipped.
                  sampleTemplateConfigurationDisplayElementSymbol.ElementSymbol = reader.GetString(ordElementSymbol);
                }
              
                int ordCaption = reader.GetOrdinal("Caption");
                if (!reader.IsDBNull(ordCaption))
                {
                  sampleTemplateConfigurationDisplayElementSymbol.Caption = reader.GetString(ordCaption);
                }
              
                int ordSequence = reader.GetOrdinal("Sequence");
                if (!reader.IsDBNull(ordSequence))
                {
                  // Sequence, LocationID and Flags are all 32-bit reads.
                  sampleTemplateConfigurationDisplayElementSymbol.Sequence = reader.GetInt32(ordSequence);
                }
              
                int ordLocationID = reader.GetOrdinal("LocationID");
                if (!reader.IsDBNull(ordLocationID))
                {
                  sampleTemplateConfigurationDisplayElementSymbol.LocationID = reader.GetInt32(ordLocationID);
                }
              
                int ordFlags = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(ordFlags))
                {
                  sampleTemplateConfigurationDisplayElementSymbol.Flags = reader.GetInt32(ordFlags);
                }
              
                int ordActive = reader.GetOrdinal("Active");
                if (!reader.IsDBNull(ordActive))
                {
                  // A null Active leaves the property at its initial value.
                  sampleTemplateConfigurationDisplayElementSymbol.Active = reader.GetBoolean(ordActive);
                }
              
                int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(ordLastUpdatedBy))
                {
                  sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
                }
              
                int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(ordLastUpdatedOn))
                {
                  // The audit columns follow the same rule. For example, a null LastUpdatedOn
                  // stays unset while a non-null CreatedOn is still copied.
                  sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
                }
              
                int ordCreatedBy = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(ordCreatedBy))
                {
                  sampleTemplateConfigurationDisplayElementSymbol.CreatedBy = reader.GetString(ordCreatedBy);
                }
              
                int ordCreatedOn = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(ordCreatedOn))
                {
                  sampleTemplateConfigurationDisplayElementSymbol.CreatedOn = reader.GetDateTime(ordCreatedOn);
                }

                // Never null; a row whose columns are all null yields an entity holding only
                // initial values.
                return sampleTemplateConfigurationDisplayElementSymbol;
          }
	}
}
