/*
 * Builds one ReportBatchEvent from the current row of a data reader, reading the same seventeen
 * values that ReportBatchEventUpdateFactory sends. Construct looks up each column by name and
 * skips any that hold NULL. It copies the rest with a getter whose type must match the column, so
 * the entity's properties stay at their defaults wherever the row has no value.
 */
using System;
using System.Data;
using Entities = BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Diagnostics.CodeAnalysis;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Facory class to map reader to ReportBatchEvent
	/// </summary>
	public class UpdateManyReportBatchEventsFactory : IDomainObjectFactory<Entities.ReportBatchEvent>
	{

		/// <summary>
		/// Constructs an object ReportBatchEvent using the information in the specified data reader
		/// </summary>
          /// <param name="reader">The IDataReader initialized with the data for one ReportBatchEvent</param>
          /// <returns>Entities.ReportBatchEvent.</returns>
		/// <remarks>
		/// <para>
		/// This function uses the specified data reader to construct a ReportBatchEvent 
		/// and the Read method has already been called as part of an iteration process.  
		/// It uses the Reader class members as a means to obtain each entities info.
		/// It generates an exception if the requested member is not found (case-insensitive match).
		/// </para>
		/// </remarks>
           public Entities.ReportBatchEvent Construct(IDataReader reader)
          {
               // A new entity is created on each call, so nothing carries over between rows.
               // Columns that are NULL leave its properties at whatever the constructor sets.
               Entities.ReportBatchEvent reportBatchEvent = new Entities.ReportBatchEvent();
               // Ordinals are looked up by name on every call rather than cached, so only the
               // column names matter, not their order in the result set.
               int ReportBatchEventIDIndex = reader.GetOrdinal("ReportBatchEventID");
               // IsDBNull must be checked first because the typed getters do not accept NULL. A
               // NULL ReportBatchEventID leaves the property at its default.
               if (!reader.IsDBNull(ReportBatchEventIDIndex))
               {
                    reportBatchEvent.ReportBatchEventID = reader.GetInt32(ReportBatchEventIDIndex);
               }
               int TitleIndex = reader.GetOrdinal("Title");
               if (!reader.IsDBNull(TitleIndex))
               {
                    reportBatchEvent.Title = reader.GetString(TitleIndex);
               }
               int DescriptionIndex = reader.GetOrdinal("Description");
               if (!reader.IsDBNull(DescriptionIndex))
               {
                    reportBatchEvent.Description = reader.GetString(DescriptionIndex);
               }
               int ReportTypeIndex = reader.GetOrdinal("ReportType");
               if (!reader.IsDBNull(ReportTypeIndex))
               {
                    reportBatchEvent.ReportType = reader.GetString(ReportTypeIndex);
               }
               int ReportingTemplateIDIndex = reader.GetOrdinal("ReportingTemplateID");
               if (!reader.IsDBNull(ReportingTemplateIDIndex))
               {
                    reportBatchEvent.ReportingTemplateID = reader.GetInt32(ReportingTemplateIDIndex);
               }
               int EmailTemplateIDIndex = reader.GetOrdinal("EmailTemplateID");
               if (!reader.IsDBNull(EmailTemplateIDIndex))
               {
                    reportBatchEvent.EmailTemplateID = reader.GetInt32(EmailTemplateIDIndex);
               }
			// ShowDetail and Active are read with GetBoolean, so their columns must hold Boolean
			// values.
			int ShowDetailIndex = reader.GetOrdinal("ShowDetail");
			if (!reader.IsDBNull(ShowDetailIndex))
			{
				reportBatchEvent.ShowDetail = reader.GetBoolean(ShowDetailIndex);
			}
               int LocationIDIndex = reader.GetOrdinal("LocationID");
               if (!reader.IsDBNull(LocationIDIndex))
               {
                    reportBatchEvent.LocationID = reader.GetInt32(LocationIDIndex);
               }
               int DivisionIDIndex = reader.GetOrdinal("DivisionID");
               if (!reader.IsDBNull(DivisionIDIndex))
               {
                    // GetInt16 requires a 16-bit column. It pairs with the Int16 parameter the
                    // update factory sends, so both must change together if the column widens.
                    reportBatchEvent.DivisionID = reader.GetInt16(DivisionIDIndex);
               }
			int ActiveIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ActiveIndex))
			{
				reportBatchEvent.Active = reader.GetBoolean(ActiveIndex);
			}
               int BelongsToIndex = reader.GetOrdinal("BelongsTo");
               if (!reader.IsDBNull(BelongsToIndex))
               {
                    reportBatchEvent.BelongsTo = reader.GetString(BelongsToIndex);
               }
               int RecordIDIndex = reader.GetOrdinal("RecordID");
               if (!reader.IsDBNull(RecordIDIndex))
               {
                    // RecordID is read with GetInt64, matching the Int64 parameter on the update
                    // side.
                    reportBatchEvent.RecordID = reader.GetInt64(RecordIDIndex);
               }
               int FlagsIndex = reader.GetOrdinal("Flags");
               if (!reader.IsDBNull(FlagsIndex))
               {
                    reportBatchEvent.Flags = reader.GetInt32(FlagsIndex);
               }
               int CreatedByIndex = reader.GetOrdinal("CreatedBy");
               if (!reader.IsDBNull(CreatedByIndex))
               {
                    reportBatchEvent.CreatedBy = reader.GetString(CreatedByIndex);
               }				   
               int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
               if (!reader.IsDBNull(CreatedOnIndex))
               {
                    // CreatedOn and LastUpdatedOn come back through GetDateTime unchanged; no
                    // time-zone conversion is applied here.
                    reportBatchEvent.CreatedOn = reader.GetDateTime(CreatedOnIndex);
               }
               int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
               if (!reader.IsDBNull(LastUpdatedByIndex))
               {
                    reportBatchEvent.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
               }
               int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
               if (!reader.IsDBNull(LastUpdatedOnIndex))
               {
                    reportBatchEvent.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
               }
               // The entity is returned even when every column was NULL, in which case it holds
               // only default values.
               return reportBatchEvent;
          }
	}
}
