/*
 * Builds the DeleteInvoiceCalConfigDetailCriteria command from a single Int32 key, and maps that
 * one parameter name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DeleteFactory for InvoiceCalConfigDetailCriteria
    /// </summary>
    internal sealed class InvoiceCalConfigDetailCriteriaDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, Int32 InvoiceCalConfigDetailCriteriaID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteInvoiceCalConfigDetailCriteria");
            // The key is sent as a plain Int32 with no range check, so 0 or a negative id reaches
            // the procedure unchanged.
            db.AddInParameter(dbCommand, "InvoiceCalConfigDetailCriteriaID", DbType.Int32, InvoiceCalConfigDetailCriteriaID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only this exact, case-sensitive name maps; any other name throws
                // ArgumentException with that name as ParamName.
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
