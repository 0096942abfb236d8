/*
 * Builds the stored procedure command that fetches one InvoiceConfig by its integer key. It also
 * maps that one parameter name back when the database reports an error against it.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
	using System.Data;
	using System.Data.Common;
    using System.Globalization;

    using Microsoft.Practices.EnterpriseLibrary.Data;
	
    using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetInvoiceConfigByInvoiceConfigIDSelectionFactory : ISelectionFactory<int> {
        
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int invoiceConfigID) {
            DbCommand selectCommand;

            selectCommand = db.GetStoredProcCommand("GetInvoiceConfigByInvoiceConfigID");
            // The parameter name must match the procedure's declaration. The key is sent exactly
            // as given, so zero or a negative number reaches the database unchanged.
            db.AddInParameter(selectCommand, "invoiceConfigID", DbType.Int32, invoiceConfigID);
            return selectCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // Only the exact, case-sensitive name "invoiceConfigID" is recognised, and it is
            // returned as the same string. Any other name throws an ArgumentException carrying
            // that name.
            switch (dbParameter) {
                case "invoiceConfigID":
                    return "invoiceConfigID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
