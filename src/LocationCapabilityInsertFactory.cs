/*
 * Builds the InsertLocationCapability stored procedure call from a LocationCapability, then copies
 * the generated identifier back into the entity. SetNewID reads an output parameter, so it only
 * gives a meaningful value after the command built by ConstructInsertCommand has been executed.
 * The repository's Add uses this factory and, on SQL errors, its name mapper.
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

    internal sealed class LocationCapabilityInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<LocationCapability>
    {
        public DbCommand ConstructInsertCommand(Database db, LocationCapability locationCapability)
        {
            var dbCommand = db.GetStoredProcCommand("InsertLocationCapability");
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, locationCapability.DivisionID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, locationCapability.LocationID);
            // Nullable fields use the AddInParameter overload without a value when null and pass
            // their value otherwise. DivisionID and LocationID above are always passed as they
            // are.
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
            // The identifier is not sent; it is declared as a 4-byte Int32 output parameter for
            // the procedure to fill.
            db.AddOutParameter(dbCommand, "locationCapabilityID", DbType.Int32, 4);
            return dbCommand;
        }
        public void SetNewID(Database db, DbCommand command, LocationCapability locationCapability)
        {
            // The cast to int requires the output parameter to hold an integer after execution; a
            // DBNull value would make the cast throw.
            var locationCapabilityIDReturn = (int)db.GetParameterValue(command, "LocationCapabilityID");
            locationCapability.LocationCapabilityID = locationCapabilityIDReturn; ; 
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps the procedure's camel-cased parameter names to entity property names. The
            // output identifier is included, so an error that names it is reported against
            // LocationCapabilityID.
            switch (dbParameter)
            {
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
