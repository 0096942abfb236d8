/*
 * Builds the stored-procedure command that fetches scheme elements for a set of scheme IDs passed
 * together in one string parameter, and maps that parameter's name back to its entity property for
 * validation errors.
 */
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManySchemeElementsBySchemeIDSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string schemeIds)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetManySchemeElementsBySchemeIDs");

            db.AddInParameter(dbCommand, "schemeIDs", DbType.String, schemeIds);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "schemeIDs":
                    return "SchemeIDs";
                default:
                    // Any name other than schemeIDs throws; the unknown name goes into the
                    // exception's ParamName, and the message comes from the shared resource.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
