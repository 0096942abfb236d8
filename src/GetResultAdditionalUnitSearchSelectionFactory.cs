using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
 
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetResultAdditionalUnitSearchSelectionFactory

    /// <summary>
    /// Represents a strategy to select an instance of the <b>ResultAdditionalUnit</b> business entity from the repository.
    /// </summary>
    internal sealed class GetResultAdditionalUnitSearchSelectionFactory : ISelectionFactory<GetResultAdditionalUnitSearchIdentity>,
                                                 IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory members

        /// <summary>
        /// Constructs a Select command.
        /// </summary>
        /// <param name="db">A reference to the <b>Database</b> instance, which provides the Create methods for Command instances.</param>
        /// <param name="domainObject">The business entity instance for which to construct the Select command.</param>
        /// <returns>A <b>DbCommand</b> instance, which represents the constructed Select command for the specified business entity.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetResultAdditionalUnitSearchIdentity domainObject)
        {
            // Every search filter is passed as given, including nulls, so the stored procedure
            // decides which filters apply; the parameter names here must match those it declares.
            DbCommand dbCommand = db.GetStoredProcCommand("GetResultAdditionalUnitSearch");
            db.AddInParameter(dbCommand, "resultAdditionalUnitID", DbType.Int64, domainObject.ResultAdditionalUnitID);
            db.AddInParameter(dbCommand, "resultID", DbType.Int64, domainObject.ResultID);
            db.AddInParameter(dbCommand, "entry", DbType.Decimal, domainObject.Entry);
            db.AddInParameter(dbCommand, "formatedEntry", DbType.String, domainObject.FormatedEntry);
            db.AddInParameter(dbCommand, "unitID", DbType.Int32, domainObject.UnitID);
            db.AddInParameter(dbCommand, "displayFormat", DbType.String, domainObject.DisplayFormat);
            db.AddInParameter(dbCommand, "minDL", DbType.String, domainObject.MinDL);
            db.AddInParameter(dbCommand, "minDLDisplay", DbType.String, domainObject.MinDLDisplay);
            db.AddInParameter(dbCommand, "maxDL", DbType.String, domainObject.MaxDL);
            db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String, domainObject.MaxDLDisplay);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            // Paging and sorting travel with the filters in the same call, so one round trip
            // returns only the requested page.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper

        /// <summary>
        /// Maps the stored procedure parameter name into the passed entity instance's property name.
        /// We also throw the build in exception, if parameter not found.
        /// </summary>
        /// <param name="dbParameter">Name of the db parameter.</param>
        /// <returns>Business entity property name.</returns>
        /// <exception cref="System.ArgumentException">Invalid parameter name: {dbParameter}.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used by the repository to turn the first part of a validation error raised by the
            // procedure into a property name on the entity.
            switch (dbParameter)
            {
                // Keys are the exact parameter names added above, in the same case, and any new
                // parameter needs a case here too.
                case "resultAdditionalUnitID":
                    return "ResultAdditionalUnitID";
                case "resultID":
                    return "ResultID";
                case "entry":
                    return "Entry";
                case "formatedEntry":
                    return "FormatedEntry";
                case "unitID":
                    return "UnitID";
                case "displayFormat":
                    return "DisplayFormat";
                case "minDL":
                    return "MinDL";
                case "minDLDisplay":
                    return "MinDLDisplay";
                case "maxDL":
                    return "MaxDL";
                case "maxDLDisplay":
                    return "MaxDLDisplay";
                case "flags":
                    return "Flags";
                case "active":
                    return "Active";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // An unknown name throws ArgumentException, which replaces the validation error
                // that was being translated.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
    #endregion
}
