/*
 * Supplies the parameterless command that lists functionality-to-permission links, and an error
 * name mapper that knows no names.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromFunctionalityToPermissionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The NullableIdentity argument is not read, and no parameters are added to the command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromFunctionalityToPermission");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Throws for every name, because the command sends no parameters that could be mapped
            // back.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
