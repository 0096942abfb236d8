/*
 * Builds the DeleteInvoiceConfig stored procedure command for one integer key, and maps that
 * single parameter name back when the database reports an error.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data;
	using System.Data.Common;
    using System.Globalization;

    using Microsoft.Practices.EnterpriseLibrary.Data;
	
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class InvoiceConfigDeleteFactory : IDeleteFactory<int> {

        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, int invoiceConfigID) {
            DbCommand deleteCommand;

            deleteCommand = db.GetStoredProcCommand("DeleteInvoiceConfig");
            // The key is sent as given, with no range check. Whether deleting a key that does not
            // exist counts as an error is up to the procedure.
            db.AddInParameter(deleteCommand, "invoiceConfigID", DbType.Int32, invoiceConfigID);
            return deleteCommand;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the exact name "invoiceConfigID" is recognised, and it is returned unchanged.
        /// Anything else throws an ArgumentException carrying the name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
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
