/*
 * Builds the command that fetches one InvoiceCalConfigDetail by its key, passing the int as the
 * single InvoiceCalConfigDetailID parameter. The mapper turns that parameter name back into the
 * property of the same name.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceCalConfigDetailByInvoiceCalConfigDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, int InvoiceCalConfigDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetInvoiceCalConfigDetailByInvoiceCalConfigDetailID");
    
            // This parameter name begins with a capital letter, unlike the camel-case names in the
            // other factories. The case in the mapper below must use exactly this spelling,
            // because the switch compares names case-sensitively.
            db.AddInParameter(dbCommand, "InvoiceCalConfigDetailID", DbType.Int32, InvoiceCalConfigDetailID);
    
            return dbCommand;
        }
        #endregion 
        #region IDbToBusinessEntityNameMapper Members
    
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "InvoiceCalConfigDetailID":
                    return "InvoiceCalConfigDetailID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    
        #endregion 
    }
}
