/*
 * Builds the UpdateLocationCapability stored procedure call from a LocationCapability for the
 * repository's Save. It sends the same parameters as the insert factory, with locationCapabilityID
 * as an input rather than an output, and has no SetNewID step. HandleSqlException uses its name
 * mapper when this update raises a validation error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class LocationCapabilityUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<LocationCapability>
    {
        public DbCommand ConstructUpdateCommand(Database db, LocationCapability locationCapability)
        {
            var dbCommand = db.GetStoredProcCommand("UpdateLocationCapability");
            // Unlike in the insert, the identifier is an input here and is taken from the entity
            // as it stands.
            db.AddInParameter(dbCommand, "locationCapabilityID", DbType.Int32, locationCapability.LocationCapabilityID);
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, locationCapability.DivisionID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, locationCapability.LocationID);
            // A null DigestCode, Flags, CreatedOn or CreatedBy uses the AddInParameter overload
            // without a value. The three parameters above are always passed with their current
            // values.
            if (locationCapability.DigestCode == null)
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String); 
            }
            else
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String, locationCapability.DigestCode); 
            }

            if (locationCapability.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32); 
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, locationCapability.Flags); 
            }

            if (locationCapability.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime); 
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, locationCapability.CreatedOn); 
            }

            if (locationCapability.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String); 
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, locationCapability.CreatedBy); 
            }
            // No LastUpdated fields or output parameters are added; the command carries only these
            // seven inputs.
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // These names must match the camel-cased names added above for a validation error
                // to map, and the switch is case-sensitive.
                case "locationCapabilityID":
                    return "LocationCapabilityID";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "digestCode":
                    return "DigestCode";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
