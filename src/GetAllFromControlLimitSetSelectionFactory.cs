using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Implementation class for GetAllFromControlLimitSet that constructs a SELECT SP to be used to retrieve all
    //     ControlLimitSet
    internal sealed class GetAllFromControlLimitSetSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region ISelectionFactory<NullableIdentity> Members

        // Produce a Command Object from the given Database Object
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // No parameters are added; the NullableIdentity argument is ignored, and every call
            // returns the full set from GetAllFromControlLimitSet.
            return db.GetStoredProcCommand("GetAllFromControlLimitSet");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        // This adapter maps database parameter names to business entity property names
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This query has no parameters, so any name passed here is rejected with
            // ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
