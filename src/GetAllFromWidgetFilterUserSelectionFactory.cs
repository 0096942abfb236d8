/*
 * Builds the command for the GetAllFromWidgetFilterUser stored procedure, which takes no
 * parameters, so the NullableIdentity argument is never read.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetAllFromWidgetFilterUserSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper {

    public GetAllFromWidgetFilterUserSelectionFactory() {
    }

    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) {
      return db.GetStoredProcCommand("GetAllFromWidgetFilterUser");
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
      // There are no parameters to map back, so every name given here throws ArgumentException.
      throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
    }

  }
}
