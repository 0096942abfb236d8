/*
 * Builds the stored procedure command that deletes one cost item identify row by its integer ID,
 * and maps that one parameter name back to the matching entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InvoiceCalConfigCostItemIdentifyDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int InvoiceCalConfigCostItemIdentifyID)
        {
                DbCommand command = db.GetStoredProcCommand("DeleteInvoiceCalConfigCostItemIdentify");

                // This name must match the procedure's parameter and the single case in the
                // mapper; the ID is passed without any range check.
                db.AddInParameter(command, "InvoiceCalConfigCostItemIdentifyID", DbType.Int32, InvoiceCalConfigCostItemIdentifyID);

            return command;
        }

        /// <summary>
        /// Any name other than the one added above throws an ArgumentException carrying the
        /// rejected name.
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
