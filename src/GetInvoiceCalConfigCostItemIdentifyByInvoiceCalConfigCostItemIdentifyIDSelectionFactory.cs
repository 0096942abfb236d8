/*
 * Builds a stored procedure command that looks up cost item identify rows by a single integer ID,
 * passed as an Int32 input parameter. The mapper translates that one parameter name back to the
 * entity property of the same name.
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
    internal sealed class GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int InvoiceCalConfigCostItemIdentifyID)
        {
            DbCommand command = db.GetStoredProcCommand("GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyID");

            // This parameter name has to match the name the mapper accepts below, or a lookup
            // through the mapper throws.
            db.AddInParameter(command, "InvoiceCalConfigCostItemIdentifyID", DbType.Int32, InvoiceCalConfigCostItemIdentifyID);

            return command;
        }

        /// <summary>
        /// Only the exact, case-sensitive name added above is accepted; any other name throws an
        /// ArgumentException carrying that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
            case "InvoiceCalConfigCostItemIdentifyID":
                return "InvoiceCalConfigCostItemIdentifyID";
            default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}
