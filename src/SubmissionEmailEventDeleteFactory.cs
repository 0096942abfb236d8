/*
 * Builds the command for the delete procedure of a submission email event, identified by its ID as
 * one Int32 parameter named SubmissionEmailEventID. The mapper returns that name unchanged and
 * throws ArgumentException for any other name.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess {

  internal sealed class SubmissionEmailEventDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper {

    #region IDeleteFactory

    public DbCommand ConstructDeleteCommand(Database db, Int32 SubmissionEmailEventID) {
      var cmd = db.GetStoredProcCommand("DeleteSubmissionEmailEvent");

      // This name starts upper-case, unlike the lower-case names of the search and update
      // factories, and the mapper's case label must match it exactly.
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
