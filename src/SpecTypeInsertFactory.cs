/*
 * Builds the insert stored procedure call for a SpecType and afterwards copies the generated key
 * back onto the entity. ConstructInsertCommand adds one input parameter per stored value plus an
 * output parameter for the new key. SetNewID must run on that same command after it has been
 * executed, because only then does the output parameter hold the key. The mapper turns parameter
 * names from database validation errors into SpecType property names.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SpecTypeInsertFactory :
        IDbToBusinessEntityNameMapper,
        IInsertFactory<BusinessEntities.SpecType>
    {
        public DbCommand ConstructInsertCommand(Database db, BusinessEntities.SpecType specType)
        {
            // Find the name of our Stored Procedure
            var dbCommand = db.GetStoredProcCommand("InsertSpecType");

            // LocationID and WorkTypeID are added directly, with no null branch, unlike the values
            // below.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, specType.LocationID);
            db.AddInParameter(dbCommand, "workTypeID", DbType.Int32, specType.WorkTypeID);

            // Missing strings and nullable values are still declared as parameters, just without a
            // value, so the procedure always receives all nine inputs.
            if (specType.SpecTypeName == null)
            {
                db.AddInParameter(dbCommand, "specTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "specTypeName", DbType.String, specType.SpecTypeName);
            }

            if (specType.SpecTypeDescription == null)
            {
                db.AddInParameter(dbCommand, "specTypeDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "specTypeDescription", DbType.String, specType.SpecTypeDescription);
            }

            if (!specType.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, specType.Flags);
            }

            // CreatedOn and LastUpdatedOn are taken from the entity as given; nothing here fills
            // in the current time.
            if (!specType.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, specType.CreatedOn);
            }

            if (specType.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, specType.CreatedBy);
            }

            if (!specType.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specType.LastUpdatedOn);
            }

            if (specType.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, specType.LastUpdatedBy);
            }

            // The output parameter receives the new key when the procedure runs, and SetNewID
            // reads it back.
            db.AddOutParameter(dbCommand, "specTypeID", DbType.Int32, specType.SpecTypeID);

            return dbCommand;
        }

        public void SetNewID(Database db, DbCommand command, BusinessEntities.SpecType specType)
        {
            // Unboxing to Int32 throws if the output value is DBNull or of another type.
            var primaryKeyValue = (Int32)db.GetParameterValue(command, "SpecTypeID");

            specType.SpecTypeID = primaryKeyValue;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each parameter name of this command to its property, for example "workTypeID"
            // to "WorkTypeID"; any other name throws ArgumentException, which replaces the
            // validation error the repository was building.
            switch (dbParameter)
            {
                case "specTypeID":
                    return "SpecTypeID";
                case "locationID":
                    return "LocationID";
                case "workTypeID":
                    return "WorkTypeID";
                case "specTypeName":
                    return "SpecTypeName";
                case "specTypeDescription":
                    return "SpecTypeDescription";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
