/*
 * Supplies the command that reads every InvoiceConfig row: a call to the GetAllFromInvoiceConfig
 * stored procedure with no parameters. The NullableIdentity argument is never read.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
	using System.Data.Common;
    using System.Globalization;

    using Microsoft.Practices.EnterpriseLibrary.Data;
	
    using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetAllFromInvoiceConfigSelectionFactory : ISelectionFactory<NullableIdentity> {
        
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) {
            return db.GetStoredProcCommand("GetAllFromInvoiceConfig");
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The command has no parameters to map back, so any name passed in ends in an
        /// ArgumentException that carries that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
