/*
 * Supplies the command that fetches all inventory item mappings through the
 * GetAllFromInventoryItemMapping stored procedure, with no parameters, so the NullableIdentity
 * argument is ignored.
 */
using System;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetAllFromInventoryItemMappingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
  {
    #region ISelectionFactory Members
    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
    {
      return  db.GetStoredProcCommand("GetAllFromInventoryItemMapping");

    }
    #endregion
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // No parameter name is recognised, so every name passed in raises ArgumentException.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

    }
  }
}
