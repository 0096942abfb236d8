/*
 * Builds the command that runs the stored procedure returning all submission email events, with no
 * parameters at all; the NullableIdentity argument is not read.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System;

namespace BraveNor.LIMS.DAL.DataAccess {

  internal sealed class GetAllFromSubmissionEmailEventSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper {

    #region ISelectionFactory<NullableIdentity>

    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) {
      return db.GetStoredProcCommand("GetAllFromSubmissionEmailEvent");
    }

    #endregion

    #region IDbToBusinessEntityNameMapper

    public String MapDbParameterToBusinessEntityProperty(String dbParameter) {
      // The command carries no parameters, so every name passed in is unknown and raises
      // ArgumentException, with that name given as the parameter name.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
    }

    #endregion

  }

}
