using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory that returns all criteria belonging to one detail ID.
    /// </summary>
    internal sealed class GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Int32 invoiceCalConfigDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailID");
            // The parameter is added in capitalised form, but the mapper only knows the lower-case
            // form, so the name in a validation message decides whether it maps.
            db.AddInParameter(dbCommand, "InvoiceCalConfigDetailID", DbType.Int32, invoiceCalConfigDetailID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "invoiceCalConfigDetailID":
                    return "InvoiceCalConfigDetailID";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
