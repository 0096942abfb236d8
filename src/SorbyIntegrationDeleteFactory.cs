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
    /// Builds the command that deletes one SorbyIntegration row by key through the
    /// DeleteSorbyIntegration stored procedure.
    /// </summary>
    internal sealed class SorbyIntegrationDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public SorbyIntegrationDeleteFactory()
        {
        }

        /// <summary>
        /// The key is bound as a 64-bit integer named SorbyIntegrationID. The command is returned
        /// unexecuted, so the caller runs it and handles the outcome.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, long SorbyIntegrationID)
        {
            var deleteSorbyIntegrationCommand = db.GetStoredProcCommand("DeleteSorbyIntegration");

            db.AddInParameter(deleteSorbyIntegrationCommand, "SorbyIntegrationID", DbType.Int64, SorbyIntegrationID);
            return deleteSorbyIntegrationCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only SorbyIntegrationID maps, to itself. Any other name, including null, throws an
            // ArgumentException with that name as ParamName.
            if (dbParameter == "SorbyIntegrationID")
                return "SorbyIntegrationID";

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
