/*
 * Supplies the command that fetches every RoleToFuncToPermission row through a stored procedure
 * that takes no parameters, so the NullableIdentity argument is not used.
 */
using System;
using System.Globalization;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
    internal sealed class GetAllFromRoleToFuncToPermissionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromRoleToFuncToPermission");
        }
        
        
        /// <summary>
        /// This command has no parameters to map, so any name passed in throws ArgumentException
        /// naming dbParameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
