/*
 * Builds the command for the stored procedure that lists InvoiceCalConfig rows with no filter; the
 * identity argument is accepted only to fit ISelectionFactory and is never read.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetAllFromInvoiceCalConfigSelectionFactory : ISelectionFactory<NullableIdentity>
  {
    public GetAllFromInvoiceCalConfigSelectionFactory()
    {
    }

    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
    {
      return db.GetStoredProcCommand("GetAllFromInvoiceCalConfig");
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // The command sends no parameters, so every name is unknown and is reported as an
      // ArgumentException.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
    }
  }
}
