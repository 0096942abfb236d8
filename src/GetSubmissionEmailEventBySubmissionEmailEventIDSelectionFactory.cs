/*
 * Builds the command that fetches one submission email event, passing the ID as a single Int32
 * input parameter named SubmissionEmailEventID. The mapper knows only that name and returns it
 * unchanged as the property name, throwing ArgumentException for any other. The switch compares
 * case-sensitively, so the name added to the command and the case label must be spelled
 * identically.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Data.Common;


namespace BraveNor.LIMS.DAL.DataAccess {

  internal sealed class GetSubmissionEmailEventBySubmissionEmailEventIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper {

    #region ISelectionFactory

    public DbCommand ConstructSelectCommand(Database db, Int32 SubmissionEmailEventID) {
      var cmd = db.GetStoredProcCommand("GetSubmissionEmailEventBySubmissionEmailEventID");

      db.AddInParameter(cmd, "SubmissionEmailEventID", DbType.Int32, SubmissionEmailEventID);

      return cmd;
    }

    #endregion

    #region IDbToBusinessEntityNameMapper

    public String MapDbParameterToBusinessEntityProperty(String dbParameter) {
      switch(dbParameter) {
        case "SubmissionEmailEventID":
          return "SubmissionEmailEventID";
        default:
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }

    #endregion

  }

}
