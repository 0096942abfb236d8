using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents a selection factory for retrieving a HazardToCountry from the database. </summary>
    internal sealed class GetHazardToCountrySearchSelectionFactory : ISelectionFactory<GetHazardToCountrySearchIdentity>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// The parameter names must match the stored procedure parameters and the cases in the
        /// mapper below. Renaming one without the other breaks error mapping.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetHazardToCountrySearchIdentity domainObject) {
            DbCommand dbCommand = db.GetStoredProcCommand("GetHazardToCountrySearch");            
            db.AddInParameter(dbCommand, "hazardID", DbType.Int32, domainObject.HazardID);
            db.AddInParameter(dbCommand, "country", DbType.String, domainObject.Country);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            
            return dbCommand;
        }

        /// <summary> Maps database parameter names to corresponding business entity property names. </summary>
        /// <param name="dbParameter"> Name of database parameter. </param>
        /// <returns> Name of business entity property. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // Turns the parameter name that a database validation error reports into the entity
            // property name. An unknown name throws ArgumentException, which then replaces the
            // validation error the caller would otherwise get.
            switch (dbParameter) {
                case "hazardID":
                    return "HazardID";
                case "country":
                    return "Country";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
