/*
 * Builds the InsertInvoiceCalConfigDetail procedure command from an InvoiceCalConfigDetail, reads
 * back the generated ID, and maps parameter names to property names for error reporting.
 * ConstructInsertCommand must come first and the command must be executed before SetNewID, because
 * SetNewID reads the output parameter that ConstructInsertCommand declares.
 * InvoiceCalConfigDetailRepository.Add gives this factory to the base Add and, on SQL errors, to
 * HandleSqlException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class InvoiceCalConfigDetailInsertFactory : IInsertFactory<InvoiceCalConfigDetail>
  {
    public InvoiceCalConfigDetailInsertFactory()
    {
    }

    public DbCommand ConstructInsertCommand(Database db, InvoiceCalConfigDetail invoiceCalConfigDetail)
    {
      DbCommand command = db.GetStoredProcCommand("InsertInvoiceCalConfigDetail");
      db.AddInParameter(command, "invoiceCalConfigID", DbType.Int32, invoiceCalConfigDetail.InvoiceCalConfigID);
      // Each nullable field takes the value-less AddInParameter overload when it is null, so the
      // parameter is still declared for the procedure but given no value.
      if (invoiceCalConfigDetail.InvoiceCalConfigDetailName is null)
      {
        db.AddInParameter(command, "invoiceCalConfigDetailName", DbType.String);
      }
      else
      {
        db.AddInParameter(command, "invoiceCalConfigDetailName", DbType.String, invoiceCalConfigDetail.InvoiceCalConfigDetailName);
      }

      if (invoiceCalConfigDetail.Flags is null)
      {
        db.AddInParameter(command, "flags", DbType.Int32);
      }
      else
      {
        db.AddInParameter(command, "flags", DbType.Int32, invoiceCalConfigDetail.Flags);
      }

      if (invoiceCalConfigDetail.CreatedBy is null)
      {
        db.AddInParameter(command, "createdBy", DbType.String);
      }
      else
      {
        db.AddInParameter(command, "createdBy", DbType.String, invoiceCalConfigDetail.CreatedBy);
      }

      if (invoiceCalConfigDetail.CreatedOn is null)
      {
        db.AddInParameter(command, "createdOn", DbType.DateTime);
      }
      else
      {
        db.AddInParameter(command, "createdOn", DbType.DateTime, invoiceCalConfigDetail.CreatedOn);
      }

      // Declares the output parameter through which the procedure returns the new row's ID for
      // SetNewID to read.
      db.AddOutParameter(command, "invoiceCalConfigDetailID", DbType.Int32, invoiceCalConfigDetail.InvoiceCalConfigDetailID);
      return command;
    }

    public void SetNewID(Database db, DbCommand command, InvoiceCalConfigDetail invoiceCalConfigDetail)
    {
      // The cast requires the output value to be a non-null Int32; a DBNull value would make it
      // throw InvalidCastException and leave the entity's ID unchanged.
      System.Int32 idValue = (System.Int32)db.GetParameterValue(command, "InvoiceCalConfigDetailID");
      invoiceCalConfigDetail.InvoiceCalConfigDetailID = idValue;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Names use the camel-case parameter spelling from ConstructInsertCommand; for example
      // "createdOn" maps to "CreatedOn".
      switch (dbParameter)
      {
        case "invoiceCalConfigDetailID":
          return "InvoiceCalConfigDetailID";

        case "invoiceCalConfigID":
          return "InvoiceCalConfigID";

        case "invoiceCalConfigDetailName":
          return "InvoiceCalConfigDetailName";

        case "flags":
          return "Flags";

        case "createdBy":
          return "CreatedBy";

        case "createdOn":
          return "CreatedOn";

        default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
