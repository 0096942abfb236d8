using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents a selection factory for retrieving a Hazard from the database. </summary>
    internal sealed class GetHazardByHazardIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// The name "HazardID" is used both for the parameter and in the mapper, and the two must
        /// stay identical.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int HazardID) {
            DbCommand dbCommand = db.GetStoredProcCommand("GetHazardByHazardID");                        
            db.AddInParameter(dbCommand, "HazardID", DbType.Int32, HazardID);
            
            return dbCommand;
        }

        /// <summary> Maps database parameter names to corresponding business entity property names. </summary>
        /// <param name="dbParameter"> Name of database parameter. </param>
        /// <returns> Name of business entity property. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            switch (dbParameter) {
                case "HazardID":
                    return "HazardID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
