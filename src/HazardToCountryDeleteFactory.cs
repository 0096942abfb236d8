using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents a delete factory for deleting an HazardToCountry from the database. </summary>
    internal sealed class HazardToCountryDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// Only the key is sent. Whether a missing row is an error is decided by the
        /// DeleteHazardToCountry procedure.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int HazardToCountryID) {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteHazardToCountry");
            
            db.AddInParameter(dbCommand, "HazardToCountryID", DbType.Int32, HazardToCountryID);

            return dbCommand;
        }

        /// <summary> Maps database parameter names to corresponding business entity property names. </summary>
        /// <param name="dbParameter"> Name of database parameter. </param>
        /// <returns> Name of business entity property. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // The case here must stay spelled "HazardToCountryID" to match the parameter added
            // above. The case of a validation message prefix has to match exactly.
            switch (dbParameter) {
                case "HazardToCountryID":
                    return "HazardToCountryID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
