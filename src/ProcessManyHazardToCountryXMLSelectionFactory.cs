using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents a selection factory for processing HazardToCountry records from XML in the database. </summary>
    internal sealed class ProcessManyHazardToCountryXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// The whole XML document goes in as one DbType.String parameter named "XML".
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML) {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyHazardToCountryXML");
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }

        /// <summary> Maps database parameter names to corresponding business entity property names. </summary>
        /// <param name="dbParameter"> Name of database parameter. </param>
        /// <returns> Name of business entity property. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            switch (dbParameter) {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this one throws with the parameter name as the
                    // message and no resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
