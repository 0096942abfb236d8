/*
 * Builds the DeleteResultSpec stored-procedure command for a single ResultSpecID, and maps that
 * one parameter name back to its property.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ResultSpecDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members

        public DbCommand ConstructDeleteCommand(Database db, long ResultSpecID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteResultSpec");
            // This parameter name starts with a capital R, unlike the insert and search factories,
            // and the mapper below matches exactly this casing.
            db.AddInParameter(dbCommand, "ResultSpecID", DbType.Int64, ResultSpecID);
            return dbCommand;
        }
        #endregion

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "ResultSpecID")
            {
                return "ResultSpecID";
            }
            // Any other name, including "resultSpecID", throws.
            throw new ArgumentException (string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
