/*
 * Builds the command that deletes one InvoiceCalConfigDetail by ID;
 * InvoiceCalConfigDetailRepository.Remove passes it to the base Remove and, when SQL fails, hands
 * it to HandleSqlException as the name mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class InvoiceCalConfigDetailDeleteFactory : IDeleteFactory<System.Int32>
  {
    public InvoiceCalConfigDetailDeleteFactory()
    {
    }

    public DbCommand ConstructDeleteCommand(Database db, System.Int32  InvoiceCalConfigDetailID)
    {
      DbCommand command = db.GetStoredProcCommand("DeleteInvoiceCalConfigDetail");
      db.AddInParameter(command, "InvoiceCalConfigDetailID", DbType.Int32, InvoiceCalConfigDetailID);
      return command;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Accepts only the PascalCase name used in ConstructDeleteCommand, so the camel-case
      // spelling used by the insert and update factories throws here.
      if (dbParameter == "InvoiceCalConfigDetailID")
      {
        return "InvoiceCalConfigDetailID";

      }
      else
      {
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
