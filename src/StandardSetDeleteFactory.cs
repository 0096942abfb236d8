/*
 * Builds the DeleteStandardSet stored procedure command for one standard set ID. It also maps the
 * procedure's parameter name back to a property name when the database reports a validation error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    internal sealed class StandardSetDeleteFactory :
        IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public StandardSetDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, int standardSetID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteStandardSet");
            // The key is the only parameter, bound as Int32 under the name standardSetID.
            db.AddInParameter(dbCommand, "standardSetID", DbType.Int32, standardSetID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only standardSetID is recognised; any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "standardSetID":
                    return "standardSetID";

				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
