/*
 * Builds the command that lists the invoice groups tied to one contract, and maps the contract
 * parameter's name for error reporting.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class GetInvoiceGroupByContractIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectStatementFactory Members
        public DbCommand ConstructSelectCommand(Database db, int contractID)
        {
            DbCommand command = db.GetStoredProcCommand("GetInvoiceGroupsByContractID");
            // The contract ID is bound as a 32-bit integer under the same name the mapper below
            // recognises.
            db.AddInParameter(command, "contractID", DbType.Int32, contractID);
            return command;

        }
        #endregion
        #region IDbParameterLookupService Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact, case-sensitive name "contractID" is accepted, and it is returned
            // unchanged.
            if(dbParameter == "contractID")
            {
                return "contractID";
            }
            throw new System.ArgumentException(dbParameter);
        }
        #endregion
    }
}
