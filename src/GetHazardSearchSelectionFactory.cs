/*
 * Builds the GetHazardSearch command from a GetHazardSearchIdentity, adding one typed input
 * parameter per property, and maps the procedure's parameter names back to entity property names.
 * The command is only built here, not run. The mapper lets validation errors that name a procedure
 * parameter be reported against the matching property, so its names must stay in step with those
 * used in the command.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents a selection factory for retrieving a Hazard from the database. </summary>
    internal sealed class GetHazardSearchSelectionFactory : ISelectionFactory<GetHazardSearchIdentity>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// Each property becomes an input parameter in the same order the identity declares them,
        /// and any null property value is passed on as-is.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetHazardSearchIdentity domainObject) {
            DbCommand dbCommand = db.GetStoredProcCommand("GetHazardSearch");            
            // The parameter names here are lower camel case and must match both the procedure's
            // parameters and the switch cases below.
            db.AddInParameter(dbCommand, "hazardName", DbType.String, domainObject.HazardName);
            db.AddInParameter(dbCommand, "hazardDescription", DbType.String, domainObject.HazardDescription);
            // DbType.Int16 matches the short type of DivisionID in the identity.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(dbCommand, "category", DbType.String, domainObject.Category);
            db.AddInParameter(dbCommand, "regulationCode", DbType.String, domainObject.RegulationCode);
            db.AddInParameter(dbCommand, "additionalTag", DbType.String, domainObject.AdditionalTag);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            // currentPage and pageSize are sent exactly as given and are not checked here, so zero
            // or negative values reach the procedure unchanged.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            
            return dbCommand;
        }

        /// <summary> Maps database parameter names to corresponding business entity property names. </summary>
        /// <param name="dbParameter"> Name of database parameter. </param>
        /// <returns> Name of business entity property. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // The match is exact and case-sensitive: "divisionID" maps to "DivisionID", but
            // "DivisionID" or "hazardname" falls through to the ArgumentException, which names the
            // unknown parameter.
            switch (dbParameter) {
                case "hazardName":
                    return "HazardName";
                case "hazardDescription":
                    return "HazardDescription";
                case "divisionID":
                    return "DivisionID";
                case "category":
                    return "Category";
                case "regulationCode":
                    return "RegulationCode";
                case "additionalTag":
                    return "AdditionalTag";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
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
