/*
 * Supplies the parameterless command that reads every invoice group, taking a NullableIdentity
 * only so it fits the selection interface.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromInvoiceGroupSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectStatementFactory Members
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromInvoiceGroup");

        }
        #endregion
        #region IDbParameterLookupService Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter name is recognised here, so any name, including one parsed from a
            // database error, ends in an ArgumentException.
            throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
