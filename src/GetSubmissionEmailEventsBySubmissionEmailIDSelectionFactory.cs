/*
 * Builds the command that fetches the events of one submission email, passing its ID as the single
 * input parameter submissionEmailID. The mapper turns that one name into SubmissionEmailID for
 * validation errors and throws ArgumentException for any other name.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess {

  internal sealed class GetSubmissionEmailEventsBySubmissionEmailIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper {

    #region ISelectionFactory

    public DbCommand ConstructSelectCommand(Database db, Int32 submissionEmailID) {
      var cmd = db.GetStoredProcCommand("GetSubmissionEmailEventsBySubmissionEmailID");

      db.AddInParameter(cmd, "submissionEmailID", DbType.Int32, submissionEmailID);

      return cmd;
    }

    #endregion

    #region IDbToBusinessEntityNameMapper

    public String MapDbParameterToBusinessEntityProperty(String dbParameter) {
      switch(dbParameter) {
        case "submissionEmailID":
          return "SubmissionEmailID";
        default:
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }

    #endregion

  }

}
