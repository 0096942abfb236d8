/*
 * Builds the InsertInvoiceCalConfig procedure command, reads the generated InvoiceCalConfigID back
 * into the entity, and maps parameter names to property names. SetNewID depends on
 * ConstructInsertCommand having declared the invoiceCalConfigID output parameter and on the
 * command having run, since the value exists only after execution.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class InvoiceCalConfigInsertFactory : IInsertFactory<InvoiceCalConfig>
  {
    public InvoiceCalConfigInsertFactory()
    {
    }

    public DbCommand ConstructInsertCommand(Database db, InvoiceCalConfig invoiceCalConfig)
    {
      DbCommand command = db.GetStoredProcCommand("InsertInvoiceCalConfig");
      // CostItemCategoryID and WorkTypeID are added without a null check; the ID is not an input
      // at all, because the procedure returns it.
      db.AddInParameter(command, "costItemCategoryID", DbType.Int32, invoiceCalConfig.CostItemCategoryID);
      db.AddInParameter(command, "workTypeID", DbType.Int32, invoiceCalConfig.WorkTypeID);
      // A null optional field takes the value-less overload, so the parameter is still declared.
      if (invoiceCalConfig.Flags is null)
      {
        db.AddInParameter(command, "flags", DbType.Int32);
      }
      else
      {
        db.AddInParameter(command, "flags", DbType.Int32, invoiceCalConfig.Flags);
      }

      if (invoiceCalConfig.CreatedBy is null)
      {
        db.AddInParameter(command, "createdBy", DbType.String);
      }
      else
      {
        db.AddInParameter(command, "createdBy", DbType.String, invoiceCalConfig.CreatedBy);
      }

      if (invoiceCalConfig.CreatedOn is null)
      {
        db.AddInParameter(command, "createdOn", DbType.DateTime);
      }
      else
      {
        db.AddInParameter(command, "createdOn", DbType.DateTime, invoiceCalConfig.CreatedOn);
      }

      db.AddOutParameter(command, "invoiceCalConfigID", DbType.Int32, invoiceCalConfig.InvoiceCalConfigID);
      return command;
    }

    public void SetNewID(Database db, DbCommand command, InvoiceCalConfig invoiceCalConfig)
    {
      // The cast needs a non-null Int32 in the output parameter; a DBNull value would throw
      // InvalidCastException before the entity is changed.
      System.Int32 idValue = (System.Int32)db.GetParameterValue(command, "InvoiceCalConfigID");
      invoiceCalConfig.InvoiceCalConfigID = idValue;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      switch (dbParameter)
      {
        // invoiceCalConfigID is mapped even though it is an output, so an error naming it still
        // resolves to a property.
        case "invoiceCalConfigID":
          return "InvoiceCalConfigID";

        case "costItemCategoryID":
          return "CostItemCategoryID";

        case "workTypeID":
          return "WorkTypeID";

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
