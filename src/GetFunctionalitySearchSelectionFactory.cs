/*
 * Builds the GetFunctionalitySearch command from the eight identity values and maps its parameter
 * names back for HandleSqlException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using DataAccess.Generic;
    using System.Globalization;

    #endregion

    /// <summary>
    ///get the functionality search details.
    /// </summary>
    internal sealed class GetFunctionalitySearchSelectionFactory : ISelectionFactory<GetFunctionalitySearchIdentity>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructSelectCommand(Database db, GetFunctionalitySearchIdentity domainObject)
        {
            var command = db.GetStoredProcCommand("GetFunctionalitySearch");
            
			// Unlike the update factory, nullable values go straight into AddInParameter with no
			// HasValue branch, so an unset filter is passed through as a null value.
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "moduleID", DbType.Int32, domainObject.ModuleID);
			db.AddInParameter(command, "functionalityName", DbType.String, domainObject.FunctionalityName);
			// This parameter alone is spelled with a capital letter, and the mapper's case label
			// matches that spelling.
			db.AddInParameter(command, "Description", DbType.String, domainObject.Description);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            // The command carries eight parameters in the same order as the identity's constructor
            // arguments.
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each of the eight names is returned unchanged, so a validation error reports the
            // procedure's parameter name, for example "pageSize", as the property. Matching is
            // case-sensitive, and any other name throws.
            switch (dbParameter)
            {
                case "active":
                    {
                        return "active";
                    }
                case "locationID":
                    {
                        return "locationID";
                    }
                case "moduleID":
                    {
                        return "moduleID";
                    }
                case "functionalityName":
                    {
                        return "functionalityName";
                    }

                case "Description":
                    {
                        return "Description";
                    }

                case "currentPage":
                    {
                        return "currentPage";
                    }
                case "pageSize":
                    {
                        return "pageSize";
                    }
                case "sortBy":
                    {
                        return "sortBy";
                    }
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
