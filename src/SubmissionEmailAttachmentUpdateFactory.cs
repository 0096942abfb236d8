/*
 * Builds the command for the update procedure of a submission email attachment, sending every
 * field of the entity, binary content and audit columns included, as input parameters. The mapper
 * reverses the naming: each lower-case parameter name maps to the property of the same name with
 * an upper-case first letter, so a validation error raised by the procedure can point at a
 * property. The parameters added and the switch cases cover the same fourteen names, and a change
 * to one list needs the same change to the other.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;


namespace BraveNor.LIMS.DAL.DataAccess {

  internal class SubmissionEmailAttachmentUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SubmissionEmailAttachment> {

    #region IUpdateFactory

    public DbCommand ConstructUpdateCommand(Database db, SubmissionEmailAttachment submissionEmailAttachment) {
      var cmd = db.GetStoredProcCommand("UpdateSubmissionEmailAttachment");

      db.AddInParameter(cmd, "submissionEmailAttachmentID", DbType.Int32, submissionEmailAttachment.SubmissionEmailAttachmentID);
      db.AddInParameter(cmd, "fileName", DbType.String, submissionEmailAttachment.FileName);
      db.AddInParameter(cmd, "fileType", DbType.String, submissionEmailAttachment.FileType);
      // Content is sent as DbType.Binary, so the whole byte array goes with every update, even
      // when only other fields changed.
      db.AddInParameter(cmd, "content", DbType.Binary, submissionEmailAttachment.Content);
      db.AddInParameter(cmd, "statusID", DbType.Int32, submissionEmailAttachment.StatusID);
      db.AddInParameter(cmd, "formID", DbType.Int32, submissionEmailAttachment.FormID);
      db.AddInParameter(cmd, "submissionEmailID", DbType.Int32, submissionEmailAttachment.SubmissionEmailID);
      // JobID is the only 64-bit parameter; it is sent as Int64 to match the Int64 job ID used by
      // the attachment search.
      db.AddInParameter(cmd, "jobID", DbType.Int64, submissionEmailAttachment.JobID);
      db.AddInParameter(cmd, "jobName", DbType.String, submissionEmailAttachment.JobName);
      db.AddInParameter(cmd, "flags", DbType.Int32, submissionEmailAttachment.Flags);
      db.AddInParameter(cmd, "createdOn", DbType.DateTime, submissionEmailAttachment.CreatedOn);
      db.AddInParameter(cmd, "createdBy", DbType.String, submissionEmailAttachment.CreatedBy);
      // lastUpdatedOn should be the value loaded with the row, because the update procedure
      // compares it with the stored value to detect a concurrent change.
      db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, submissionEmailAttachment.LastUpdatedOn);
      db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, submissionEmailAttachment.LastUpdatedBy);
			
      return cmd;
    }

    #endregion

    #region IDbToBusinessEntityNameMapper
		
    public String MapDbParameterToBusinessEntityProperty(String dbParameter) {
      switch(dbParameter) {
        case "submissionEmailAttachmentID":
          return "SubmissionEmailAttachmentID";
        case "fileName":
          return "FileName";
        case "fileType":
          return "FileType";
        case "content":
          return "Content";
        case "statusID":
          return "StatusID";
        case "formID":
          return "FormID";
        case "submissionEmailID":
          return "SubmissionEmailID";
        case "jobID":
          return "JobID";
        case "jobName":
          return "JobName";
        case "flags":
          return "Flags";
        case "createdOn":
          return "CreatedOn";
        case "createdBy":
          return "CreatedBy";
        case "lastUpdatedOn":
          return "LastUpdatedOn";
        case "lastUpdatedBy":
          return "LastUpdatedBy";
        default:
          // System.Globalization is not imported in this file, so CultureInfo is written fully
          // qualified.
          throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }

    #endregion

  }

}
