/*
 * Builds the update stored procedure call for an existing SpecToLocation, sending its key plus the
 * two foreign-key values, and maps parameter names from database validation errors back to
 * property names.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class SpecToLocationUpdateFactory :
        IDbToBusinessEntityNameMapper,
        IUpdateFactory<BusinessEntities.SpecToLocation>
    {
        public DbCommand ConstructUpdateCommand(Database db, BusinessEntities.SpecToLocation specToLocation)
        {
            // Retrieve our stored procedure name
            var cmd = db.GetStoredProcCommand("UpdateSpecToLocation");

            // The key is always sent with its value; only SpecID and LocationID get the value-less
            // form when they are null.
            db.AddInParameter(cmd, "specToLocationID", DbType.Int32, specToLocation.SpecToLocationID);

            // Comparing with null works the same as !HasValue in the insert factory, and in either
            // case the parameter is still declared when there is no value.
            if (specToLocation.SpecID == null)
            {
                db.AddInParameter(cmd, "specID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "specID", DbType.Int32, specToLocation.SpecID);
            }

            if (specToLocation.LocationID == null)
            {
                db.AddInParameter(cmd, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "locationID", DbType.Int32, specToLocation.LocationID);
            }
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps camel-case parameter names to the matching property names, for example
            // "locationID" to "LocationID".
            switch (dbParameter)
            {
                case "specToLocationID":
                    return "SpecToLocationID";
                case "specID":
                    return "SpecID";
                case "locationID":
                    return "LocationID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
