/*
 * Builds the command that fetches several invoices at once from a single string of invoice IDs. It
 * also maps that parameter's name back to its property when a database validation error names it.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GeInvoicesByInvoiceIDsSelectionFactory : ISelectionFactory<GetInvoicesByInvoiceIDsIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectStatementFactory Members
        public DbCommand ConstructSelectCommand(Database db, GetInvoicesByInvoiceIDsIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetManyInvoicesByInvoiceIDs");
            // All IDs travel in this one DbType.String value, however many are requested.
            db.AddInParameter(command, "invoiceIDs", DbType.String, domainObject.InvoiceIDs);
            return command;

        }
        #endregion
        #region IDbParameterLookupService Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if(dbParameter == "invoiceIDs")
            {
                return "InvoiceIDs";
            }
            throw new System.ArgumentException(dbParameter);
        }
        #endregion
    }
}
