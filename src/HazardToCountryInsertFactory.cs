/*
 * Builds the InsertHazardToCountry command, taking hazard and country as inputs and returning the
 * new identifier through an output parameter. SetNewID copies that identifier onto the entity
 * afterwards, so it must run only after the command has executed. The mapper turns parameter names
 * from validation errors into entity property names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents an insert factory for inserting HazardToCountry objects to the database. </summary>
    internal sealed class HazardToCountryInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<HazardToCountry> {
        public DbCommand ConstructInsertCommand(Database db, HazardToCountry hazardToCountry) {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertHazardToCountry");
            
            db.AddInParameter(dbCommand, "hazardID", DbType.Int32, hazardToCountry.HazardID);
            // A null Country is added through the overload that takes no value, so the parameter
            // exists but carries no value.
            if (hazardToCountry.Country == null) {
                db.AddInParameter(dbCommand, "country", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "country", DbType.String, hazardToCountry.Country);
            }
            // Size 4 is the byte width of an Int32, which is enough to hold the generated
            // identifier.
            db.AddOutParameter(dbCommand, "hazardToCountryID", DbType.Int32, 4);

            return dbCommand;
        }

        public void SetNewID(Database db, DbCommand command, HazardToCountry hazardToCountry) {
            // The unboxing cast to int throws if the output parameter comes back as DBNull, for
            // example when the procedure never set it.
            int hazardToCountryID = (int)db.GetParameterValue(command, "HazardToCountryID");
            hazardToCountry.HazardToCountryID = hazardToCountryID;
        }

        /// <summary> Maps database parameter names to corresponding business entity property names. </summary>
        /// <param name="dbParameter"> Name of database parameter. </param>
        /// <returns> Name of business entity property. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // Names match exactly and case-sensitively; anything else throws an ArgumentException.
            switch (dbParameter) {
                case "hazardToCountryID":
                    return "HazardToCountryID";
                case "hazardID":
                    return "HazardID";
                case "country":
                    return "Country";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
