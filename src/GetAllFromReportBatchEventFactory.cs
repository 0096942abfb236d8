/*
 * Builds one ReportBatchEvent from the reader's current row, copying each named column into the
 * property of the same name. Every column is looked up by name, checked for DBNull and then read
 * with a typed getter. Because of this, each getter's type has to match the type the stored
 * procedure returns for that column, or the read fails.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

/// <summary>
/// DomainObjectFactory for GetAllFromReportBatchEvent</summary>
internal class GetAllFromReportBatchEventFactory : IDomainObjectFactory<ReportBatchEvent> {
	/// <summary>
	/// Returns a ReportBatchEvent based on the data
	/// in the IDataReader</summary>
	public ReportBatchEvent Construct(IDataReader reader){

        // Properties whose column holds DBNull are never assigned, so they keep the value this new
        // instance starts with.
        var reportBatchEvent = new ReportBatchEvent();
		// Columns are found by name, so their order in the result set does not matter. If any of
		// these names is absent, GetOrdinal throws and no event is returned for the row.
		int reportBatchEventIDOrdinal = reader.GetOrdinal("ReportBatchEventID");
		if (!reader.IsDBNull(reportBatchEventIDOrdinal))
		reportBatchEvent.ReportBatchEventID = reader.GetInt32(reportBatchEventIDOrdinal);
		int titleOrdinal = reader.GetOrdinal("Title");
		if (!reader.IsDBNull(titleOrdinal))
		reportBatchEvent.Title = reader.GetString(titleOrdinal);
		int descriptionOrdinal = reader.GetOrdinal("Description");
		if (!reader.IsDBNull(descriptionOrdinal))
		reportBatchEvent.Description = reader.GetString(descriptionOrdinal);
		int reportTypeOrdinal = reader.GetOrdinal("ReportType");
		if (!reader.IsDBNull(reportTypeOrdinal))
		reportBatchEvent.ReportType = reader.GetString(reportTypeOrdinal);
		int reportingTemplateIDOrdinal = reader.GetOrdinal("ReportingTemplateID");
		if (!reader.IsDBNull(reportingTemplateIDOrdinal))
		reportBatchEvent.ReportingTemplateID = reader.GetInt32(reportingTemplateIDOrdinal);
		int emailTemplateIDOrdinal = reader.GetOrdinal("EmailTemplateID");
		if (!reader.IsDBNull(emailTemplateIDOrdinal))
		reportBatchEvent.EmailTemplateID = reader.GetInt32(emailTemplateIDOrdinal);
		// ShowDetail and Active are read with GetBoolean, so those columns must come back as a
		// boolean type.
		int showDetailOrdinal = reader.GetOrdinal("ShowDetail");
		if (!reader.IsDBNull(showDetailOrdinal))
		reportBatchEvent.ShowDetail = reader.GetBoolean(showDetailOrdinal);
		int locationIDOrdinal = reader.GetOrdinal("LocationID");
        if (!reader.IsDBNull(locationIDOrdinal))
            reportBatchEvent.LocationID = reader.GetInt32(locationIDOrdinal);
        // DivisionID is read with GetInt16, unlike the other IDs here, which use GetInt32. The
        // column must therefore come back as a 16-bit integer for the typed read to succeed.
        int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
		if (!reader.IsDBNull(divisionIDOrdinal))
		reportBatchEvent.DivisionID = reader.GetInt16(divisionIDOrdinal);
		int activeOrdinal = reader.GetOrdinal("Active");
		if (!reader.IsDBNull(activeOrdinal))
		reportBatchEvent.Active = reader.GetBoolean(activeOrdinal);
        int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
        if (!reader.IsDBNull(belongsToOrdinal))
            reportBatchEvent.BelongsTo = reader.GetString(belongsToOrdinal);
        // RecordID is the only value in this row read with GetInt64, so the column must come back
        // as a 64-bit integer.
        int recordIDOrdinal = reader.GetOrdinal("RecordID");
        if (!reader.IsDBNull(recordIDOrdinal))
            reportBatchEvent.RecordID = reader.GetInt64(recordIDOrdinal);
        // Flags is read as a 32-bit integer and is copied as-is, without interpreting any of its
        // bits.
        int flagsOrdinal = reader.GetOrdinal("Flags");
		if (!reader.IsDBNull(flagsOrdinal))
		reportBatchEvent.Flags = reader.GetInt32(flagsOrdinal);
		int createdByOrdinal = reader.GetOrdinal("CreatedBy");
		if (!reader.IsDBNull(createdByOrdinal))
		reportBatchEvent.CreatedBy = reader.GetString(createdByOrdinal);
		int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
		if (!reader.IsDBNull(createdOnOrdinal))
		reportBatchEvent.CreatedOn = reader.GetDateTime(createdOnOrdinal);
		int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
		if (!reader.IsDBNull(lastUpdatedByOrdinal))
		reportBatchEvent.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
		int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
		if (!reader.IsDBNull(lastUpdatedOnOrdinal))
		reportBatchEvent.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
		// The audit columns are read in a different order from the other factories. This is
		// harmless because every lookup goes through its name rather than its position.
		return reportBatchEvent;
        }
    }
}
