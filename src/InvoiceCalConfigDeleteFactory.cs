/*
 * Builds the command that deletes one InvoiceCalConfig by ID through the DeleteInvoiceCalConfig
 * procedure, and maps its only parameter name back to the matching property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class InvoiceCalConfigDeleteFactory : IDeleteFactory<System.Int32>
  {
    public InvoiceCalConfigDeleteFactory()
    {
    }

    public DbCommand ConstructDeleteCommand(Database db, System.Int32  InvoiceCalConfigID)
    {
      DbCommand command = db.GetStoredProcCommand("DeleteInvoiceCalConfig");
      db.AddInParameter(command, "InvoiceCalConfigID", DbType.Int32, InvoiceCalConfigID);
      return command;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Only the exact name sent in ConstructDeleteCommand is known; any other name throws an
      // ArgumentException with dbParameter as the parameter name.
      if (dbParameter == "InvoiceCalConfigID")
      {
        return "InvoiceCalConfigID";
      }
      else
      {
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
