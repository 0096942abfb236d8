/*
 * Builds the command for the GetAllFromInvoiceCalConfigDetailCriteria stored procedure, which gets
 * no parameters; the NullableIdentity argument is never read.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromInvoiceCalConfigDetailCriteriaSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromInvoiceCalConfigDetailCriteria");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to name, every input is rejected with ArgumentException.
            throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName),
                        dbParameter);
        }
    }
}
