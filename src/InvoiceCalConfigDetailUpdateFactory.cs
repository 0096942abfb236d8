/*
 * Builds the UpdateInvoiceCalConfigDetail procedure command from an InvoiceCalConfigDetail and
 * maps its parameter names back to property names. The parameters match the insert factory's,
 * except that invoiceCalConfigDetailID is sent as an input and no new ID is read back.
 * InvoiceCalConfigDetailRepository.Save passes this factory to the base Save and, on SQL errors,
 * to HandleSqlException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class InvoiceCalConfigDetailUpdateFactory : IUpdateFactory<InvoiceCalConfigDetail>
  {
    public InvoiceCalConfigDetailUpdateFactory()
    {
    }

    public DbCommand ConstructUpdateCommand(Database db, InvoiceCalConfigDetail invoiceCalConfigDetail)
    {
      DbCommand command = db.GetStoredProcCommand("UpdateInvoiceCalConfigDetail");
      // The two IDs are added without any null check; only the fields below are checked.
      db.AddInParameter(command, "invoiceCalConfigDetailID", DbType.Int32, invoiceCalConfigDetail.InvoiceCalConfigDetailID);
      db.AddInParameter(command, "invoiceCalConfigID", DbType.Int32, invoiceCalConfigDetail.InvoiceCalConfigID);
      // A null field uses the value-less overload, so the parameter is declared without a value
      // rather than left out of the command.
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

      return command;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // The switch covers the same six names ConstructUpdateCommand adds, so every parameter it
      // sends can be mapped; any other name throws ArgumentException.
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
