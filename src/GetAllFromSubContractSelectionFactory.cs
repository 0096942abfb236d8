using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct SelectionCommand(s) from Generic interface SubContract dynamic search currently does not support in this version.
    /// </summary>
    internal sealed class GetAllFromSubContractSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Construct SelectionCommand by specifying stored procedure.
        /// </summary>
        /// <param name="db">Database to construct SelectionCommand.</param>
        /// <param name="nullableIdentity">Provide NullableIdentity object to construct SelectionCommand.</param>
        /// <returns>Return constructed Database command.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromSubContract");
        }

        /// <summary>
        /// Mapping database parameter to SubContract property.
        /// </summary>
        /// <param name="dbParameter">Provide database name to map with SubContract property.</param>
        /// <returns>Return an equivalent SubContract property for the input database name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameters are sent, so no database name can be mapped and any lookup throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
