/*
 * Creates the stored-procedure command that fetches one InvoiceCalConfig by its ID, and translates
 * that command's single parameter name back to the entity property when an error names it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetInvoiceCalConfigByInvoiceCalConfigIDSelectionFactory : ISelectionFactory<System.Int32 >
  {
    public GetInvoiceCalConfigByInvoiceCalConfigIDSelectionFactory()
    {
    }

    public DbCommand ConstructSelectCommand(Database db, System.Int32  InvoiceCalConfigID)
    {
      DbCommand command = db.GetStoredProcCommand("GetInvoiceCalConfigByInvoiceCalConfigID");
      // This parameter name must equal the one MapDbParameterToBusinessEntityProperty accepts, and
      // that comparison is case-sensitive.
      db.AddInParameter(command, "InvoiceCalConfigID", DbType.Int32, InvoiceCalConfigID);
      return command;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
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
