/*
 * Builds the parameterless select command for fetching every record and acts as that command's
 * parameter-name mapper.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromDryCalSampleResultSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromDryCalSampleResultSelectionFactory() { }
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The NullableIdentity argument is ignored because the procedure takes no parameters.
            return db.GetStoredProcCommand("GetAllFromDryCalSampleResult");
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter exists to map, so every name is rejected with ArgumentException.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
