/*
 * Supplies the command for the GetAllFromMasterConfigItem procedure, which is called with no
 * parameters, together with a name mapper that has nothing to map.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromMasterConfigItemSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromMasterConfigItem");
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command adds no parameters, so no name can match, and every call throws
            // ArgumentException that carries the given name.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
