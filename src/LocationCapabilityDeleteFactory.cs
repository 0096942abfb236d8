/*
 * Builds the DeleteLocationCapability stored procedure call with the record's identifier as its
 * only parameter. The repository's Remove hands it to the base class and, on a SQL validation
 * error, uses its mapper, which recognises only LocationCapabilityID and throws ArgumentException
 * for any other name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class LocationCapabilityDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        // stored procedure DeleteLocationCapability
        public DbCommand ConstructDeleteCommand(Database db, int LocationCapabilityID)
        {
            var dbCommand = db.GetStoredProcCommand("DeleteLocationCapability");
            db.AddInParameter(dbCommand, "LocationCapabilityID", DbType.Int32, LocationCapabilityID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "LocationCapabilityID")
            {
                return "LocationCapabilityID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
