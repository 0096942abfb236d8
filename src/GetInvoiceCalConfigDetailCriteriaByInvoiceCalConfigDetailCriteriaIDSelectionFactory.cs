/*
 * Builds the command that runs GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailCriteriaID
 * with one Int32 key, and maps that parameter's name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailCriteriaIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Int32 InvoiceCalConfigDetailCriteriaID)
        {
            var dbCommand = db.GetStoredProcCommand("GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailCriteriaID");
            // This parameter name must match both the stored procedure's parameter and the case
            // label in the mapper below.
            db.AddInParameter(dbCommand, "InvoiceCalConfigDetailCriteriaID", DbType.Int32, InvoiceCalConfigDetailCriteriaID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The match is case-sensitive, so only this exact spelling maps; any other name,
                // including one that differs only in casing, throws ArgumentException.
                case "InvoiceCalConfigDetailCriteriaID":
                    return "InvoiceCalConfigDetailCriteriaID";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
