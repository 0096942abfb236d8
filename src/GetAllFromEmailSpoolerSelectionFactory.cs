/*
 * Builds the parameterless command that runs the GetAllFromEmailSpooler stored procedure.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromEmailSpoolerSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromEmailSpoolerSelectionFactory()
        {
        }

        /// <summary>
        /// The NullableIdentity argument is never read, so every call yields the same command with
        /// no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromEmailSpooler");
        }

        /// <summary>
        /// The command carries no parameters, so there is no name to map and every input throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }
    }
}
