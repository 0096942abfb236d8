/*
 * Builds the insert stored procedure call for a SpecToLocation and, once it has run, copies the
 * generated key back onto the entity. ConstructInsertCommand comes first, and SetNewID reads the
 * output parameter that command declares, so it only works on that same command after it has run.
 * The name mapper turns parameter names from database validation errors into entity property
 * names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SpecToLocationInsertFactory :
        IDbToBusinessEntityNameMapper,
        IInsertFactory<BusinessEntities.SpecToLocation>
    {
        public DbCommand ConstructInsertCommand(Database db, BusinessEntities.SpecToLocation specToLocation)
        {
            // Find the name of our Stored Procedure
            var dbCommand = db.GetStoredProcCommand("InsertSpecToLocation");

            // A null SpecID is still declared as a parameter, only without a value, so the
            // procedure receives every parameter it expects; LocationID below follows the same
            // rule.
            if (!specToLocation.SpecID.HasValue)
            {
                db.AddInParameter(dbCommand, "specID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "specID", DbType.Int32, specToLocation.SpecID);
            }

            if (!specToLocation.LocationID.HasValue)
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, specToLocation.LocationID);
            }

            // Output parameter for the new key; the size 4 matches the four bytes of an Int32.
            db.AddOutParameter(dbCommand, "specToLocationID", DbType.Int32, 4);

            return dbCommand;
        }

        public void SetNewID(Database db, DbCommand command, BusinessEntities.SpecToLocation specToLocation)
        {
            // The unboxing cast throws if the output value is not a boxed Int32, for example when
            // it is DBNull.
            var primaryKeyValue = (Int32)db.GetParameterValue(command, "SpecToLocationID");

            specToLocation.SpecToLocationID = primaryKeyValue;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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
        #endregion
    }
}
