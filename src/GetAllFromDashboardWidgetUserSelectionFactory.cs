/*
 * Builds the parameterless get-all command for dashboard widget users. The NullableIdentity
 * argument only satisfies the generic selection interface and is never read.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromDashboardWidgetUserSelectionFactory : ISelectionFactory<NullableIdentity>
                                     ,IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity )
        {
            return db.GetStoredProcCommand("GetAllFromDashboardWidgetUser");
        }
			

		
		
        public string MapDbParameterToBusinessEntityProperty( string dbParameter )
        {
			// The command has no parameters, so any name reported back is unknown and throws.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
