/*
 * Builds the GetLocationsByLocationIDs stored procedure command, with the identity's ID string as
 * its only parameter, and maps that parameter name to the identity's property.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLocationsByLocationIDsSelectionFactory : ISelectionFactory<GetLocationsByLocationIDsIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetLocationsByLocationIDsSelectionFactory()
        {

        }

        public DbCommand ConstructSelectCommand(Database db, GetLocationsByLocationIDsIdentity domainObject)
        {
            DbCommand sReturn = db.GetStoredProcCommand("GetLocationsByLocationIDs");
            db.AddInParameter(sReturn, "locationIds", DbType.String, domainObject.LocationIds);
            return sReturn;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact, case-sensitive name "locationIds" is known, and it maps to
            // "LocationIds". Anything else throws, with the name as the message.
            if (dbParameter == "locationIds")
            {
                return "LocationIds";
            }
            throw new ArgumentException(dbParameter);
        }
    }
}
