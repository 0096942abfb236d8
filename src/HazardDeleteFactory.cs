using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents a delete factory for deleting an Hazard from the database. </summary>
    internal sealed class HazardDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// Only the key is sent, and the DeleteHazard procedure decides what happens to rows that
        /// depend on the hazard.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int HazardID) {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteHazard");                        
            db.AddInParameter(dbCommand, "HazardID", DbType.Int32, HazardID);
            
            return dbCommand;
        }

        /// <summary> Maps database parameter names to corresponding business entity property names. </summary>
        /// <param name="dbParameter"> Name of database parameter. </param>
        /// <returns> Name of business entity property. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // The case here must stay spelled "HazardID" to match the parameter added above. Any
            // other name throws ArgumentException.
            switch (dbParameter) {
                case "HazardID":
                    return "HazardID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
