/*
 * Turns the current row of a data reader into a SubmissionEmailEvent for the stored procedure that
 * returns every event. Construct looks up each of the ten columns by name and copies a value only
 * when the column is not DBNull. A null column therefore leaves that property at whatever value a
 * new SubmissionEmailEvent starts with. It reads only the current row and never advances the
 * reader, so the caller must position it first.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess {

  internal class GetAllFromSubmissionEmailEventFactory : IDomainObjectFactory<SubmissionEmailEvent> {

    public SubmissionEmailEvent Construct(IDataReader reader) {
      var submissionEmailEvent = new SubmissionEmailEvent();

      // GetOrdinal throws if the result set has no column of this name, so the procedure must
      // return all ten columns even when their values are null.
      var submissionEmailEventIDIndex = reader.GetOrdinal("SubmissionEmailEventID");
      if(!reader.IsDBNull(submissionEmailEventIDIndex)) submissionEmailEvent.SubmissionEmailEventID = reader.GetInt32(submissionEmailEventIDIndex);

      var eventNameIndex = reader.GetOrdinal("EventName");
      if(!reader.IsDBNull(eventNameIndex)) submissionEmailEvent.EventName = reader.GetString(eventNameIndex);

      var eventNameDetailIndex = reader.GetOrdinal("EventNameDetail");
      if(!reader.IsDBNull(eventNameDetailIndex)) submissionEmailEvent.EventNameDetail = reader.GetString(eventNameDetailIndex);

      var outcomeIndex = reader.GetOrdinal("Outcome");
      // Outcome is read with the typed GetBoolean getter, so the column must come back as a bit
      // value, or the read throws rather than converting.
      if(!reader.IsDBNull(outcomeIndex)) submissionEmailEvent.Outcome = reader.GetBoolean(outcomeIndex);

      var submissionEmailEventAttachmentIDIndex = reader.GetOrdinal("SubmissionEmailEventAttachmentID");
      if(!reader.IsDBNull(submissionEmailEventAttachmentIDIndex)) submissionEmailEvent.SubmissionEmailEventAttachmentID = reader.GetInt32(submissionEmailEventAttachmentIDIndex);

      var flagsIndex = reader.GetOrdinal("Flags");
      if(!reader.IsDBNull(flagsIndex)) submissionEmailEvent.Flags = reader.GetInt32(flagsIndex);

      var createdOnIndex = reader.GetOrdinal("CreatedOn");
      if(!reader.IsDBNull(createdOnIndex)) submissionEmailEvent.CreatedOn = reader.GetDateTime(createdOnIndex);

      var createdByIndex = reader.GetOrdinal("CreatedBy");
      if(!reader.IsDBNull(createdByIndex)) submissionEmailEvent.CreatedBy = reader.GetString(createdByIndex);

      var lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
      if(!reader.IsDBNull(lastUpdatedOnIndex)) submissionEmailEvent.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

      var lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
      if(!reader.IsDBNull(lastUpdatedByIndex)) submissionEmailEvent.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

      return submissionEmailEvent;
    }

  }

}
