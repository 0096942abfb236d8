/*
 * Builds the command that reads one invoice group by its ID; the repository pairs it with a
 * factory that turns the returned row into an InvoiceGroup.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceGroupByInvoiceGroupIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectStatementFactory Members
        public DbCommand ConstructSelectCommand(Database db, int InvoiceGroupID)
        {
            DbCommand command = db.GetStoredProcCommand("GetInvoiceGroupByInvoiceGroupID");
            // The parameter is bound under "InvoiceGroupID", the same string the mapper below
            // accepts when translating a name from a database error.
            db.AddInParameter(command, "InvoiceGroupID", DbType.Int32, InvoiceGroupID);
            return command;

        }
        #endregion
        #region IDbParameterLookupService Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if(dbParameter == "InvoiceGroupID")
            {
                return "InvoiceGroupID";
            }
            throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
