/*
 * Builds the command for the paged search procedure from a search identity, adding one input
 * parameter per identity property. It also maps those parameter names back to property names when
 * the database reports a validation error. Parameter names start lower-case while the properties
 * start upper-case, so the switch below must list each name exactly as it is added in
 * ConstructSelectCommand.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Data.Common;


namespace BraveNor.LIMS.DAL.DataAccess {

  internal sealed class GetSubmissionEmailEventSearchSelectionFactory : ISelectionFactory<GetSubmissionEmailEventSearchIdentity>, IDbToBusinessEntityNameMapper {

    #region ISelectionFactory<getSubmissionEmailEventSearchIdentity>

    public DbCommand ConstructSelectCommand(Database db, GetSubmissionEmailEventSearchIdentity domainObject) {
      var cmd = db.GetStoredProcCommand("GetSubmissionEmailEventSearch");
      
      // domainObject is dereferenced for every parameter, so a null identity throws before any
      // command is returned.
      db.AddInParameter(cmd, "submissionEmailEventID", DbType.Int32, domainObject.SubmissionEmailEventID);
      db.AddInParameter(cmd, "eventName", DbType.String, domainObject.EventName);
      db.AddInParameter(cmd, "eventNameDetail", DbType.String, domainObject.EventNameDetail);
      db.AddInParameter(cmd, "outcome", DbType.Boolean, domainObject.Outcome);
      db.AddInParameter(cmd, "submissionEmailEventAttachmentID", DbType.Int32, domainObject.SubmissionEmailEventAttachmentID);
      // Paging settings travel as ordinary parameters; how currentPage and pageSize select rows is
      // decided by the stored procedure.
      db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
      db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
      db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
      

      return cmd;
    }

    #endregion

    #region IDbToBusinessEntityNameMapper

    /// <summary>
    /// Each case returns the identity property behind one parameter; any name not listed throws
    /// ArgumentException with that name as the parameter name.
    /// </summary>
    public String MapDbParameterToBusinessEntityProperty(String dbParameter) {
      switch(dbParameter) {
        case "submissionEmailEventID":
          return "SubmissionEmailEventID";
        case "eventName":
          return "EventName";
        case "eventNameDetail":
          return "EventNameDetail";
        case "outcome":
          return "Outcome";
        case "submissionEmailEventAttachmentID":
          return "SubmissionEmailEventAttachmentID";
        case "currentPage":
          return "CurrentPage";
        case "pageSize":
          return "PageSize";
        case "sortBy":
          return "SortBy";
        default:
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }

    #endregion

  }

}
