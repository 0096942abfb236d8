/*
 * Builds the command that deletes one invoice group by ID, and maps that single parameter name
 * back to the entity property when the database reports a validation error.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InvoiceGroupDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteStatementFactory Members
        public DbCommand ConstructDeleteCommand(Database db, int InvoiceGroupID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteInvoiceGroup");
            db.AddInParameter(command, "InvoiceGroupID", DbType.Int32, InvoiceGroupID);
            return command;
        }
        #endregion

        #region IDbParameterLookupService Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive, so only "InvoiceGroupID" resolves;
            // "invoiceGroupID" taken from an error message would throw.
            if(dbParameter == "InvoiceGroupID")
            {
                return "InvoiceGroupID";
            }
            throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
