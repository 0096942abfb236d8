/*
 * Builds the command for the GetGradeToObjectSearch stored procedure from a
 * GetGradeToObjectSearchIdentity and maps that procedure's parameter names back to property names.
 * GradeToObjectRepository pairs ConstructSelectCommand with GetGradeToObjectSearchFactory for the
 * rows. When the procedure raises a validation error, the repository asks
 * MapDbParameterToBusinessEntityProperty to name the offending property. The two methods therefore
 * share one list of fourteen camel-case names, and a parameter added to one should also be added
 * to the other.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SelectionFactory for GradeToObject
    /// </summary>
    internal sealed class GetGradeToObjectSearchSelectionFactory : ISelectionFactory<GetGradeToObjectSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public methods

        /// <summary>
        /// Constructs a select DbCommand for the given identity.
        /// </summary>
        /// <param name="db">The Database to use to create the DbCommand.</param>
        /// <param name="domainObject">The domain object defining the command to create.</param>
        /// <returns>A DbCommand for selecting stored GradeToObject data.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetGradeToObjectSearchIdentity domainObject)
        {
            var storedProcedure = "GetGradeToObjectSearch";
            // Every identity property becomes an input parameter whether or not it holds a value,
            // and its value is passed straight through. Unlike the insert and update factories,
            // there is no branch that adds a parameter without a value.
            var dbCommand = db.GetStoredProcCommand(storedProcedure);
            
            //create the parameter. The parameter names are also in camel case.
            db.AddInParameter(dbCommand, "gradeToObjectID", DbType.Int64, domainObject.GradeToObjectID);
            // Each DbType follows the identity property's type. GradeID is int?, so it uses Int32,
            // while GradeToObjectID and RecordID are long? and use Int64.
            db.AddInParameter(dbCommand, "gradeID", DbType.Int32, domainObject.GradeID);
            db.AddInParameter(dbCommand, "gradeToObjectName", DbType.String, domainObject.GradeToObjectName);
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(dbCommand, "recordID", DbType.Int64, domainObject.RecordID);
            db.AddInParameter(dbCommand, "value1", DbType.String, domainObject.Value1);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            // The command is returned without being executed. Running it, and handling any
            // SqlException it raises, happens in the repository.
            return dbCommand;
        }

        /// <summary>
        /// Maps a database parameter to a GradeToObject entity property.
        /// </summary>
        /// <param name="dbParameter">The table field.</param>
        /// <returns>The GradeToObject business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case turns a camel-case parameter name into the Pascal-case property with the
            // same letters, so "pageSize" maps to "PageSize". Matching is exact and
            // case-sensitive: "PageSize" or "pagesize" falls through to the default.
            switch (dbParameter)
            {
                case "gradeToObjectID":
                    return "GradeToObjectID";
                case "gradeID":
                    return "GradeID";
                case "gradeToObjectName":
                    return "GradeToObjectName";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "value1":
                    return "Value1";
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
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // An unknown name throws ArgumentException with the unmatched string as its
                    // parameter name. Because this runs inside HandleSqlException, that
                    // ArgumentException replaces the validation exception the caller would
                    // otherwise get.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
