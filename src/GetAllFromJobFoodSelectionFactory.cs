/*
 * Builds the command for the GetAllFromJobFood stored procedure, which is given no parameters, and
 * rejects every parameter name it is asked to map.
 */
#region

using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromJobFoodSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromJobFoodSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The NullableIdentity argument is ignored and no parameters are added.
            return db.GetStoredProcCommand("GetAllFromJobFood");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, every name throws ArgumentException.
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
