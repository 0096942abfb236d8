/*
 * Maps each row of the paged search procedure into a SubmissionEmailEvent. It reads the same ten
 * event columns as the other event factories, plus an RCount column that the non-search procedures
 * are not required to return. Every column is looked up by name and copied only when it is not
 * DBNull, leaving null columns at the starting value of the new entity.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess {
  internal class GetSubmissionEmailEventSearchFactory : IDomainObjectFactory<SubmissionEmailEvent> {

    public SubmissionEmailEvent Construct(IDataReader reader) {
      var submissionEmailEvent = new SubmissionEmailEvent();

      // RCount is read from every row and stored on each entity; GetOrdinal throws if the result
      // lacks this column, so this factory only fits result sets that include it.
      var rCountIndex = reader.GetOrdinal("RCount");
      if(!reader.IsDBNull(rCountIndex)) submissionEmailEvent.RCount = reader.GetInt32(rCountIndex);

      var submissionEmailEventIDIndex = reader.GetOrdinal("SubmissionEmailEventID");
      if(!reader.IsDBNull(submissionEmailEventIDIndex)) submissionEmailEvent.SubmissionEmailEventID = reader.GetInt32(submissionEmailEventIDIndex);

      var eventNameIndex = reader.GetOrdinal("EventName");
      if(!reader.IsDBNull(eventNameIndex)) submissionEmailEvent.EventName = reader.GetString(eventNameIndex);

      var eventNameDetailIndex = reader.GetOrdinal("EventNameDetail");
      if(!reader.IsDBNull(eventNameDetailIndex)) submissionEmailEvent.EventNameDetail = reader.GetString(eventNameDetailIndex);

      var outcomeIndex = reader.GetOrdinal("Outcome");
      // GetBoolean does not convert other types, so the Outcome column must come back as a bit
      // value.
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

      // The reader is left on the current row; the caller moves it forward and calls Construct
      // again for each further row.
      return submissionEmailEvent;
    }

  }

}
