/*
 * Builds the command that deletes one check-in/check-out record by its Int64 ID through the
 * DeleteInventoryCheckInCheckOut stored procedure, and maps that procedure's single parameter name
 * back to the entity property when an error names it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class InventoryCheckInCheckOutDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
  {
    #region Constructors
    public InventoryCheckInCheckOutDeleteFactory()
    {
    }
    #endregion

    #region IDeleteFactory Members
    public DbCommand ConstructDeleteCommand(Database db, Int64 InventoryCheckInCheckOutID)
    {
      DbCommand deleteCommand = db.GetStoredProcCommand("DeleteInventoryCheckInCheckOut");
      // DbType.Int64 matches the Int64 key, and this name must stay identical to the one the
      // mapper below accepts.
      db.AddInParameter(deleteCommand, "InventoryCheckInCheckOutID", DbType.Int64, InventoryCheckInCheckOutID);
      return deleteCommand;
    }
    #endregion

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // The comparison is case-sensitive; any other name raises ArgumentException.
      if (dbParameter.Equals("InventoryCheckInCheckOutID"))
         return "InventoryCheckInCheckOutID";
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

    }
  }
}
