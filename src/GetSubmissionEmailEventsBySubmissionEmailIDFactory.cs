/*
 * Maps each row returned for one submission email into a SubmissionEmailEvent, reading the same
 * ten columns as the other event factories. Each column is found by name and copied only when it
 * is not DBNull, leaving null columns at the starting value of the new entity. Rows are selected
 * by submission email ID, but that ID is not among the columns read, so the entities built here do
 * not carry it.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;


namespace BraveNor.LIMS.DAL.DataAccess {
  internal class GetSubmissionEmailEventsBySubmissionEmailIDFactory : IDomainObjectFactory<SubmissionEmailEvent> {

    public SubmissionEmailEvent Construct(IDataReader reader) {
      var submissionEmailEvent = new SubmissionEmailEvent();

      // GetOrdinal throws when the result set lacks a column of this name, so the procedure must
      // return every column read below.
      var submissionEmailEventIDIndex = reader.GetOrdinal("SubmissionEmailEventID");
      if(!reader.IsDBNull(submissionEmailEventIDIndex)) submissionEmailEvent.SubmissionEmailEventID = reader.GetInt32(submissionEmailEventIDIndex);

      var eventNameIndex = reader.GetOrdinal("EventName");
      if(!reader.IsDBNull(eventNameIndex)) submissionEmailEvent.EventName = reader.GetString(eventNameIndex);

      var eventNameDetailIndex = reader.GetOrdinal("EventNameDetail");
      if(!reader.IsDBNull(eventNameDetailIndex)) submissionEmailEvent.EventNameDetail = reader.GetString(eventNameDetailIndex);

      var outcomeIndex = reader.GetOrdinal("Outcome");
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

      // Only the current row is read; advancing the reader to the next row is left to the caller.
      return submissionEmailEvent;
    }

  }

}
