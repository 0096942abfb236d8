using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for the parameterless full listing; the identity argument is accepted only
    /// to satisfy the interface.
    /// </summary>
    internal sealed class GetAllFromStatusChangeHistorySelectionFactory : ISelectionFactory<NullableIdentity>,
        IDbToBusinessEntityNameMapper
    {
        public GetAllFromStatusChangeHistorySelectionFactory()
        {
        }

        /// <summary>
        /// Construct the select stored procedure command to get a collection of all StatusChangeHistory objects.
        /// </summary>
        /// <param name="db">The database object we are talking to.</param>
        /// <param name="nullableIdentity">Unused identity.</param>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // No parameters are added, so every row the procedure returns is listed.
            return db.GetStoredProcCommand("GetAllFromStatusChangeHistory");
        }

        /// <summary>
        /// Map Database Parameter fields to Business Entity fields.
        /// </summary>
        /// <param name="dbParameter">Parameter field in database.</param>
        /// <exception cref="ArgumentException">Always raised, as the command has no parameters.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so any name is rejected.
            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
