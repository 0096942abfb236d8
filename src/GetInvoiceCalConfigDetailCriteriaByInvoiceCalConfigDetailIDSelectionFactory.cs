/*
 * Builds the command that runs GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailID with
 * one Int32 detail id, and maps that parameter's name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Int32 invoiceCalConfigDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailID");
            // Only this one parameter is sent; 0 or a negative id is passed to the procedure
            // unchanged.
            db.AddInParameter(dbCommand, "InvoiceCalConfigDetailID", DbType.Int32, invoiceCalConfigDetailID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Compared case-sensitively against the name used above; any other spelling throws
                // ArgumentException carrying the name as ParamName.
                case "InvoiceCalConfigDetailID":
                    return "InvoiceCalConfigDetailID";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
