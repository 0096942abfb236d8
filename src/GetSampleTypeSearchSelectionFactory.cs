/*
 * Builds the GetSampleTypeSearch stored-procedure command from a GetSampleTypeSearchIdentity and
 * maps its parameter names to the identity's property names. The repository creates one of these
 * per search and passes it both to Find, which uses the command, and to its SqlException handler,
 * which uses the mapper to name the property in a validation error.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleTypeSearchSelectionFactory : ISelectionFactory<GetSampleTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        public GetSampleTypeSearchSelectionFactory()
            : base()
        {
        }

        #endregion

        #region ISelectionFactory<GetSampleTypeSearchIdentity> Members

        /// <summary>
        /// Adds all nine identity properties as input parameters in a fixed order; null properties
        /// are handed to AddInParameter as they are, with no filtering or defaults.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSampleTypeSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetSampleTypeSearch");
            
            db.AddInParameter(command, "sampleTypeID", System.Data.DbType.Int32, domainObject.SampleTypeID);
            db.AddInParameter(command, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "sampleTypeName", System.Data.DbType.String, domainObject.SampleTypeName);
            db.AddInParameter(command, "sampleTypeDescription", System.Data.DbType.String, domainObject.SampleTypeDescription);
            db.AddInParameter(command, "active", System.Data.DbType.Boolean, domainObject.Active);
            // DivisionID goes as Int16 and the paging values as Int32, matching the identity's
            // property types.
            db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            
            return command;
        }

        #endregion

        #region IDbToBusinessEntityMapper Members
        /// <summary>
        /// Unlike the single-parameter factories, this returns the PascalCase property name, e.g.
        /// sortBy gives SortBy, which the repository then passes to RepositoryValidationException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleTypeID":
                    return "SampleTypeID";
                case "locationID":
                    return "LocationID";
                case "sampleTypeName":
                    return "SampleTypeName";
                case "sampleTypeDescription":
                    return "SampleTypeDescription";
                case "active":
                    return "Active";
                case "divisionID":
                    return "DivisionID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                
                default:
                    // The message comes from the InvalidParameterName resource formatted with the
                    // current culture, and the unknown name is the exception's paramName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
