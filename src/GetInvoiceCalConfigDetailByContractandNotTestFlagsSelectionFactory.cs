/*
 * Builds the command for the GetInvoiceCalConfigDetailByContarctIDAndNotTestCharge stored
 * procedure. It takes the same contract ID and flags identity and uses the same parameter names as
 * the WithFlagCharge factory. The name mapper turns the parameter names back into identity
 * property names.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceCalConfigDetailByContractandNotTestFlagsSelectionFactory : ISelectionFactory<GetInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, GetInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity domainobject)
        {
            // The procedure name is the only difference between this factory and the
            // WithFlagCharge one, so exchanging the two would run the other procedure with
            // identical arguments.
            DbCommand dbCommand = db.GetStoredProcCommand("GetInvoiceCalConfigDetailByContarctIDAndNotTestCharge");

            db.AddInParameter(dbCommand, "contractID", DbType.Int32, domainobject.ContractID);

            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainobject.Flags);

            return dbCommand;
        }
        #endregion 
        #region IDbToBusinessEntityNameMapper Members
    
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "contractID":
                    return "ContractID";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    
        #endregion 
    }
}
