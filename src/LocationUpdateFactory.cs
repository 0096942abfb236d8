/*
 * Builds the UpdateLocation stored-procedure call from a Location and translates parameter names
 * reported by the database back into Location property names. Every Location field is sent as a
 * named input parameter. Fields that can be null are still added when null, just without a value,
 * so the parameter is always present. MapDbParameterToBusinessEntityProperty works in the reverse
 * direction, from parameter name to property name. Both methods must therefore change together
 * whenever a parameter is added or renamed.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Update factory for Location business entity.
    /// </summary>

    #endregion
    internal class LocationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Location>
    {
        #region IUpdateFactory methods
        /// <summary>
        /// Returns the command without running it. SqlClient binds stored-procedure parameters by
        /// name, so the order in which they are added does not decide which value goes where.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Location location)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateLocation");
            // Active, AddressID and LocationID are added with their values directly, with no null
            // branch.
            db.AddInParameter(command, "active", DbType.Boolean, location.Active);
            db.AddInParameter(command, "addressID", DbType.Int32, location.AddressID);
            // Each null check below picks between adding the parameter without a value and adding
            // it with the property's value. Both branches use the same name and DbType, so the
            // procedure receives all nineteen parameters on every call.
            if (location.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, location.CreatedBy);
            }

            // For example, a Location whose CreatedOn is null gets a createdOn DateTime parameter
            // with no value, while a set date is passed through as is.
            if (location.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, location.CreatedOn);
            }

            if (location.Description == null)
            {
                db.AddInParameter(command, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "description", DbType.String, location.Description);
            }

            if (location.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, location.Flags);
            }

            if (location.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, location.LastUpdatedBy);
            }

            if (location.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, location.LastUpdatedOn);
            }

            if (location.LocationAbbreviation == null)
            {
                db.AddInParameter(command, "locationAbbreviation", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "locationAbbreviation", DbType.String, location.LocationAbbreviation);
            }

            db.AddInParameter(command, "locationID", DbType.Int32, location.LocationID);
            if (location.LocationName == null)
            {
                db.AddInParameter(command, "locationName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "locationName", DbType.String, location.LocationName);
            }

            if (location.TimeZone == null)
            {
                db.AddInParameter(command, "timeZone", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "timeZone", DbType.String, location.TimeZone);
            }

            if (location.CurrencyID == null)
            {
                db.AddInParameter(command, "currencyID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "currencyID", DbType.Int32, location.CurrencyID);
            }

            if (location.GlobalCurrencyID == null)
            {
                db.AddInParameter(command, "globalCurrencyID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "globalCurrencyID", DbType.Int32, location.GlobalCurrencyID);
            }

            if (location.ConnectionString == null)
            {
                db.AddInParameter(command, "connectionString", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "connectionString", DbType.String, location.ConnectionString);
            }

            // The parameter is named wcfString and the property WCFString. The mapper's wcfString
            // case links the two.
            if (location.WCFString == null)
            {
                db.AddInParameter(command, "wcfString", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "wcfString", DbType.String, location.WCFString);
            }

            if (location.IsDirectCall == null)
            {
                db.AddInParameter(command, "isDirectCall", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "isDirectCall", DbType.Boolean, location.IsDirectCall);
            }

            // divisionID is the only parameter sent as DbType.Int16, so its value must fit in 16
            // bits.
            if (location.DivisionID == null)
            {
                db.AddInParameter(command, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "divisionID", DbType.Int16, location.DivisionID);
            }

            if (location.ResponsibleUnit == null)
            {
                db.AddInParameter(command, "responsibleUnit", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "responsibleUnit", DbType.String, location.ResponsibleUnit);
            }


            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper methods

        /// <summary>
        /// Turns a parameter name reported by the database into the Location property name. Every
        /// name sent by ConstructUpdateCommand has a case here. Any unknown name throws
        /// RepositoryException with that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case turns a lower camelCase parameter name into the PascalCase property name.
            // For example, lastUpdatedBy becomes LastUpdatedBy and wcfString becomes WCFString.
            // The cases are ordered differently from the parameters in ConstructUpdateCommand,
            // which has no effect because matching is by string.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "addressID":
                    return "AddressID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "description":
                    return "Description";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationAbbreviation":
                    return "LocationAbbreviation";
                case "locationID":
                    return "LocationID";
                case "locationName":
                    return "LocationName";
                case "timeZone":
                    return "TimeZone";
                case "currencyID":
                    return "CurrencyID";
                case "connectionString":
                    return "ConnectionString";
                case "wcfString":
                    return "WCFString";
                case "isDirectCall":
                    return "IsDirectCall";
                case "divisionID":
                    return "DivisionID";
                case "responsibleUnit":
                    return "ResponsibleUnit";
                case "globalCurrencyID":
                    return "GlobalCurrencyID";
                default:
                    // A C# string switch is exact and case-sensitive, so a name already in
                    // PascalCase, such as LocationID, also reaches this default.
                    throw new RepositoryException(dbParameter);
            }
        }


        #endregion
    }
}
