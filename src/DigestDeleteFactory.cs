/*
 * Builds the stored-procedure command that deletes one digest, identified by its code together
 * with a location ID. It also maps the procedure's parameter names back to property names when the
 * database reports an error.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class DigestDeleteFactory : IDeleteFactory<DigestDeleteIdentity>
    {
        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, DigestDeleteIdentity domainObject)
        {
            // Both values come from the identity object unchanged. Neither is checked for null or
            // range here, so whatever the caller passed reaches the procedure.
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteDigest");

            db.AddInParameter(deleteCommand, "digestCode", System.Data.DbType.String, domainObject.DigestCode);
            db.AddInParameter(deleteCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);

            return deleteCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "digestCode":
                    return "digestCode";
                case "locationID":
                    return "LocationID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
