/*
 * Carries the standard-type search filters and paging options to the GetStandardTypeSearch
 * procedure. Every field is nullable or a string and is passed along as given, so the procedure
 * decides how a null filter, page or page size is treated. The repository runs this command
 * through Find with the get-all StandardType row factory, so the search result must expose the
 * same columns. The mapper translates parameter names reported in validation errors into property
 * names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class GetStandardTypeSearchIdentity
    {
        /// <summary>
        /// The constructor argument stdType is stored in StandardType and later sent as the
        /// standardType procedure parameter.
        /// </summary>
        public GetStandardTypeSearchIdentity(int? standardTypeID, string stdType, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            this.StandardTypeID = standardTypeID;

            this.StandardType = stdType;

            this.LocationID = locationID;

            this.CurrentPage = currentPage;

            this.PageSize = pageSize;

            this.SortBy = sortBy;
        }

        public int? StandardTypeID{get; set;}

        public string StandardType{get; set;}

        public int? LocationID{get; set;}

        public int? CurrentPage{get; set;}

        public int? PageSize{get; set;}

        public string SortBy{get; set;}
    }

    internal sealed class GetStandardTypeSearchSelectionFactory : ISelectionFactory<GetStandardTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetStandardTypeSearchSelectionFactory" /> class.
        /// </summary>
        public GetStandardTypeSearchSelectionFactory()
        {
        }

        /// <summary>
        /// With database instance to create command GetStandardTypeSearch
        /// </summary>
        /// <param name="db">instance</param>
        public DbCommand ConstructSelectCommand(Database db, GetStandardTypeSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStandardTypeSearch");


            db.AddInParameter(dbCommand, "standardTypeID", DbType.Int32, domainObject.StandardTypeID);


            db.AddInParameter(dbCommand, "standardType", DbType.String, domainObject.StandardType);


            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);


            // Paging values are not checked here. Zero, negative or null values reach the
            // procedure exactly as given.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);


            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);


            // sortBy is sent as a parameter value and is not placed into SQL text by this code.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The names recognised here are entity columns such as active and createdBy, not the
            // six search parameters. A validation error naming standardTypeID, currentPage or
            // another search parameter therefore falls to default and throws. Both Flags and flags
            // map to the Flags property.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "Flags":
                    return "Flags";
                case "locationID":
                    return "LocationID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                default:
                    // dbParameter is passed as the ArgumentException's paramName. The formatted
                    // resource text is the message.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
