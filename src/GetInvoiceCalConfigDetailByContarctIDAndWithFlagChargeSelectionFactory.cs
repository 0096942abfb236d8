/*
 * Builds the command for the GetInvoiceCalConfigDetailByContarctIDAndWithFlagCharge stored
 * procedure from the contract ID and flags held in a
 * GetInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity. It also maps the procedure's
 * parameter names back to that identity's property names, so a validation error from the database
 * can name a property.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceCalConfigDetailByContarctIDAndWithFlagChargeSelectionFactory : ISelectionFactory<GetInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, GetInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity domainobject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetInvoiceCalConfigDetailByContarctIDAndWithFlagCharge");
    
            // Both values are non-nullable ints, so the procedure always receives concrete values;
            // a zero is sent as 0, not as NULL.
            db.AddInParameter(dbCommand, "contractID", DbType.Int32, domainobject.ContractID);
    
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainobject.Flags);
    
            return dbCommand;
        }
        #endregion 
        #region IDbToBusinessEntityNameMapper Members
    
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive, so "ContractID" falls to the default case and throws.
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
