/*
 * Builds a stored procedure command that selects cost item identify rows by their
 * InvoiceCalConfigDetailID, passed as one Int32 input parameter. The mapper knows only that
 * parameter name.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int invoiceCalConfigDetailID)
        {
            DbCommand command = db.GetStoredProcCommand("GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigDetailID");

            // The integer is sent unchanged; zero or a negative value is not checked here and goes
            // to the procedure as is.
            db.AddInParameter(command, "InvoiceCalConfigDetailID", DbType.Int32, invoiceCalConfigDetailID);

            return command;
        }

        /// <summary>
        /// The match is case-sensitive and accepts only the name added above; anything else throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
            case "InvoiceCalConfigDetailID":
                return "InvoiceCalConfigDetailID";
            default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}
