/*
 * Turns a GetInvoiceCalConfigSearchIdentity into the command for the GetInvoiceCalConfigSearch
 * stored procedure, one input parameter per identity property, and maps those parameter names back
 * to property names. Both methods use the same eight camel-case names, and every name added in
 * ConstructSelectCommand has a case in the switch, so an error naming any of them resolves to its
 * property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetInvoiceCalConfigSearchSelectionFactory : ISelectionFactory<GetInvoiceCalConfigSearchIdentity>
  {
    public GetInvoiceCalConfigSearchSelectionFactory()
    {
    }

    /// <summary>
    /// domainObject must not be null, because its properties are read directly; nullable values are
    /// passed as they are, so a null filter is boxed to a null parameter value.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, GetInvoiceCalConfigSearchIdentity domainObject)
    {
      DbCommand command = db.GetStoredProcCommand("GetInvoiceCalConfigSearch");
      db.AddInParameter(command, "invoiceCalConfigID", DbType.Int32, domainObject.InvoiceCalConfigID);
      db.AddInParameter(command, "costItemCategoryID", DbType.Int32, domainObject.CostItemCategoryID);
      db.AddInParameter(command, "workTypeID", DbType.Int32, domainObject.WorkTypeID);
      db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
      db.AddInParameter(command, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
      db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
      db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
      db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
      return command;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Matching is exact and case-sensitive: "flags" maps to "Flags", while "Flags" falls to the
      // default and throws.
      switch (dbParameter)
      {
        case "invoiceCalConfigID":
          return "InvoiceCalConfigID";

        case "costItemCategoryID":
          return "CostItemCategoryID";

        case "workTypeID":
          return "WorkTypeID";

        case "flags":
          return "Flags";

        case "flagsOperator":
          return "FlagsOperator";

        case "currentPage":
          return "CurrentPage";

        case "pageSize":
          return "PageSize";

        case "sortBy":
          return "SortBy";

        default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
