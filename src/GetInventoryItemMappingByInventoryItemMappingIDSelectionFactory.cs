/*
 * Builds the command that looks up one inventory item mapping by its Int32 ID, and maps the stored
 * procedure's single parameter name back to the entity property when an error names it.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetInventoryItemMappingByInventoryItemMappingIDSelectionFactory : ISelectionFactory<System.Int32>, IDbToBusinessEntityNameMapper
  {
    #region ISelectionFactory Members
    public DbCommand ConstructSelectCommand(Database db, System.Int32 InventoryItemMappingID)
    {
      DbCommand selectCommand = db.GetStoredProcCommand("GetInventoryItemMappingByInventoryItemMappingID");
      // This name is the only one MapDbParameterToBusinessEntityProperty accepts, so the two must
      // change together.
      db.AddInParameter(selectCommand, "InventoryItemMappingID", DbType.Int32, InventoryItemMappingID);
      return selectCommand;
    }
    #endregion
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // String.Equals is case-sensitive, so a differently cased name falls through to the
      // ArgumentException.
      if (dbParameter.Equals("InventoryItemMappingID"))
         return "InventoryItemMappingID";
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

    }
  }
}
