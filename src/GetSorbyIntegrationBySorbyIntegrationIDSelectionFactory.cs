//#region Namespaces

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

//#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command that fetches a single SorbyIntegration by key, and maps its one parameter
    /// name back to the entity property.
    /// </summary>
    internal sealed class GetSorbyIntegrationBySorbyIntegrationIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public GetSorbyIntegrationBySorbyIntegrationIDSelectionFactory()
        {
        }

        /// <summary>
        /// The key is bound as a 64-bit integer parameter named SorbyIntegrationID, which is the
        /// same name MapDbParameterToBusinessEntityProperty accepts. The command is returned
        /// unexecuted.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, long SorbyIntegrationID)
        {
            var storedProcCommand = db.GetStoredProcCommand("GetSorbyIntegrationBySorbyIntegrationID");

            db.AddInParameter(storedProcCommand, "SorbyIntegrationID", DbType.Int64, SorbyIntegrationID);
            return storedProcCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Parameter and property share one name, so the mapping is identity. Any other name,
            // including null, throws an ArgumentException carrying the name as ParamName.
            if (dbParameter == "SorbyIntegrationID")
                return "SorbyIntegrationID";

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
