/*
 * Builds the command that runs the UpdateAddress stored procedure from an Address entity, and maps
 * that procedure's parameter names back to Address property names. AddressRepository.Save hands
 * this factory to the generic Save, which gets its command from ConstructUpdateCommand. When the
 * call fails with a validation error, the repository's handler splits the server message on ':'
 * and passes the part before the colon to MapDbParameterToBusinessEntityProperty. The keys in that
 * switch must therefore match the parameter names used here, or an ArgumentException is thrown
 * instead of a validation exception.
 */
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///<sumbary>
    ///Encapsulates updateaddress stored procedure
    ///</sumbary>
    internal class AddressUpdateFactory : IUpdateFactory<Address>
    {
        #region IUpdateFactor Members
        /// <summary>
        /// Creates Parameterized database command
        /// </summary>
        /// <param name="db">Database</param>
        /// <param name="addrass">Address entity instance</param>
        public DbCommand ConstructUpdateCommand(Database db,Address address)
        {
            // The procedure name has no schema prefix, unlike the dbo-qualified name in the delete
            // factory.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateAddress");            
            
            // Each nullable field follows the same pattern. When the value is null, the parameter
            // is still added, just without a value. Otherwise the value is passed with the stated
            // DbType. Either way, all twenty parameters are always on the command, whatever the
            // entity holds.
            if ((address.Active == null))
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, address.Active);
            }            
            if ((address.AddressFlags == null))
            {
                db.AddInParameter(dbCommand, "addressFlags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "addressFlags", DbType.Int32, address.AddressFlags);
            }
            // AddressID selects the row to update. It is added without a null check, as are
            // ClientID here and LocationID further down.
            db.AddInParameter(dbCommand, "addressID", DbType.Int32, address.AddressID);
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, address.ClientID);
            if ((address.AddressLine1 == null))
            {
                db.AddInParameter(dbCommand, "addressLine1", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "addressLine1", DbType.String, address.AddressLine1);
            }
            if ((address.AddressLine2 == null))
            {
                db.AddInParameter(dbCommand, "addressLine2", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "addressLine2", DbType.String, address.AddressLine2);
            }
            if ((address.AddressLine3 == null))
            {
                db.AddInParameter(dbCommand, "addressLine3", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "addressLine3", DbType.String, address.AddressLine3);
            }
            if ((address.City == null))
            {
                db.AddInParameter(dbCommand, "city", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "city", DbType.String, address.City);
            }
            if ((address.Country == null))
            {
                db.AddInParameter(dbCommand, "country", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "country", DbType.String, address.Country);
            }
            if ((address.CreatedBy == null))
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, address.CreatedBy);
            }
            // CreatedOn and LastUpdated are the only DateTime parameters. The audit user names are
            // strings.
            if ((address.CreatedOn == null))
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, address.CreatedOn);
            }
            if ((address.LastUpdated == null))
            {
                db.AddInParameter(dbCommand, "lastUpdated", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdated", DbType.DateTime, address.LastUpdated);
            }
            if ((address.LastUpdatedBy == null))
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, address.LastUpdatedBy);
            }
            // LocationID skips the null branch, like AddressID and ClientID, so the entity's value
            // is passed as it stands.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, address.LocationID);
            if ((address.PostalCode == null))
            {
                db.AddInParameter(dbCommand, "postalCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "postalCode", DbType.String, address.PostalCode);
            }
            if ((address.State == null))
            {
                db.AddInParameter(dbCommand, "state", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "state", DbType.String, address.State);
            }
            if (address.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, address.BelongsTo);
            }
            if (address.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String, address.RecordID);
            }
            // Latitude and Longitude are declared as DbType.String parameters rather than a
            // numeric type.
            if (address.Latitude == null)
            {
                db.AddInParameter(dbCommand, "latitude", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "latitude", DbType.String, address.Latitude);
            }
            if (address.Longitude == null)
            {
                db.AddInParameter(dbCommand, "longitude", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "longitude", DbType.String, address.Longitude);
            }

            // The command is returned without being executed. Running it is left to the caller.
            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps Database parameter name to Address business entity property name
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Address entity property name</returns>

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Turns a camel-case parameter name into the matching Address property name, so
            // RepositoryValidationException can name the property. Matching is case-sensitive. For
            // example, "city" yields "City", but "City" matches no case and falls to the default.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "addressFlags":
                    return "AddressFlags";
                case "addressID":
                    return "AddressID";
                case "addressLine1":
                    return "AddressLine1";
                case "addressLine2":
                    return "AddressLine2";
                case "addressLine3":
                    return "AddressLine3";
                case "city":
                    return "City";
                case "country":
                    return "Country";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdated":
                    return "LastUpdated";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "locationID":
                    return "LocationID";
                case "postalCode":
                    return "PostalCode";
                case "state":
                    return "State";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                // These keys are spelled differently from the latitude and longitude parameters
                // added above.
                case "Lattitude":
                    return "Lattitude";
                case "longtitude":
                    return "Longtitude";
                // clientID comes after the spelling-variant keys, but case order has no effect in
                // a switch on strings.
                case "clientID":
                    return "ClientID";
                case "latitude":
                    return "Latitude";
                case "longitude":
                    return "Longitude";

                // Any unlisted name, or null, throws ArgumentException carrying the name. Inside
                // the repository's handler, this exception replaces the validation exception that
                // would otherwise be thrown.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
