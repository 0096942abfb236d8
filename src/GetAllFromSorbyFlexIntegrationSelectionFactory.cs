/*
 * Builds the command that runs the GetAllFromSorbyFlexIntegration stored procedure with no
 * parameters. Because the command has no parameters, the name mapper has no valid names and throws
 * for any input.
 */
#region Using Directives

using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSorbyFlexIntegrationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromSorbyFlexIntegrationSelectionFactory()
        {
        }

        /// <summary>
        /// The identity argument is never read; every call returns the same parameterless command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSorbyFlexIntegration");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Throws ArgumentException for every name, with the given name as the parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
