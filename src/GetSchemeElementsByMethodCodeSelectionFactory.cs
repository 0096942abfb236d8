/*
 * Builds the stored-procedure command that looks up scheme elements by analysis code and location
 * from a search identity, and maps procedure parameter names to property names for validation
 * errors.
 */
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSchemeElementsByMethodCodeSelectionFactory : ISelectionFactory<GetSchemeElementSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetSchemeElementSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSchemeElementsByMethodCode");
            // The analysis code is sent under the procedure parameter name methodName.
            db.AddInParameter(dbCommand, "methodName", DbType.String, domainObject.AnalysisCode);
            // The location is sent as a string parameter, whatever type LocationID has.
            db.AddInParameter(dbCommand, "locationID", DbType.String, domainObject.LocationID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "methodName":
                    // Only methodName has a case, and it is returned unchanged; any other name,
                    // locationID included, falls to the default and throws ArgumentException.
                    return "methodName";
                default:
                throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
