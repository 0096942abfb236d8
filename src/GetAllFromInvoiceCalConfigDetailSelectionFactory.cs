/*
 * Builds the command for the GetAllFromInvoiceCalConfigDetail stored procedure with no parameters,
 * so the NullableIdentity argument is not read.
 */
using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromInvoiceCalConfigDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromInvoiceCalConfigDetail");
        }
        #endregion 
        #region IDbToBusinessEntityNameMapper Members
    
        /// <summary>
        /// There are no parameters to map, so any name passed in is rejected with an
        /// ArgumentException that carries that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    
        #endregion 
    }
}
