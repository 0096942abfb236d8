using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents an update factory for updating HazardToCountry objects in the database. </summary>
    internal class HazardToCountryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<HazardToCountry> {
        /// <summary>
        /// Sends the existing key along with the new values. Concurrency conflicts are reported by
        /// the procedure through error state 2.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, HazardToCountry hazardToCountry) {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateHazardToCountry");

            db.AddInParameter(dbCommand, "hazardToCountryID", DbType.Int32, hazardToCountry.HazardToCountryID);
            db.AddInParameter(dbCommand, "hazardID", DbType.Int32, hazardToCountry.HazardID);
            // Same null handling as insert: a null Country is sent with no value.
            if (hazardToCountry.Country == null) {
                db.AddInParameter(dbCommand, "country", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "country", DbType.String, hazardToCountry.Country);
            }

            return dbCommand;
        }

        /// <summary> Maps database parameter names to corresponding business entity property names. </summary>
        /// <param name="dbParameter"> Name of database parameter. </param>
        /// <returns> Name of business entity property. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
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
