/*
 * Maps one row from the procedure that fetches a single submission email event by its ID into a
 * new SubmissionEmailEvent. Each of the ten columns is found by name and copied only when it is
 * not DBNull, so a null column leaves the property at the starting value of the new object.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;


namespace BraveNor.LIMS.DAL.DataAccess {

  internal sealed class GetSubmissionEmailEventBySubmissionEmailEventIDFactory : IDomainObjectFactory<SubmissionEmailEvent> {

    #region IDomainObjectFactory

    public SubmissionEmailEvent Construct(IDataReader reader) {
      var submissionEmailEvent = new SubmissionEmailEvent();

      // GetOrdinal throws when the result set lacks a column of this name, so the procedure has to
      // return every column read below, even ones that are null.
      var submissionEmailEventIDIndex = reader.GetOrdinal("SubmissionEmailEventID");
      if(!reader.IsDBNull(submissionEmailEventIDIndex)) submissionEmailEvent.SubmissionEmailEventID = reader.GetInt32(submissionEmailEventIDIndex);

      var eventNameIndex = reader.GetOrdinal("EventName");
      if(!reader.IsDBNull(eventNameIndex)) submissionEmailEvent.EventName = reader.GetString(eventNameIndex);

      var eventNameDetailIndex = reader.GetOrdinal("EventNameDetail");
      if(!reader.IsDBNull(eventNameDetailIndex)) submissionEmailEvent.EventNameDetail = reader.GetString(eventNameDetailIndex);

      var outcomeIndex = reader.GetOrdinal("Outcome");
      if(!reader.IsDBNull(outcomeIndex)) submissionEmailEvent.Outcome = reader.GetBoolean(outcomeIndex);

      var submissionEmailEventAttachmentIDIndex = reader.GetOrdinal("SubmissionEmailEventAttachmentID");
      // A null attachment ID is skipped rather than read, so an event with no attachment leaves
      // this property untouched.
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

      // Only the current row is read; the reader is not advanced here, so moving on to any further
      // row is left to the caller.
      return submissionEmailEvent;
    }

    #endregion

  }

}
