/*
 * Carries the filter, paging and sort values of a standard set search and turns them into a
 * GetStandardSetSearch stored procedure command. GetStandardSetSearchIdentity holds the values.
 * GetStandardSetSearchSelectionFactory reads each property, binds it as a parameter, and maps
 * parameter names back to property names for validation errors. The repository builds the identity
 * from its own argument list and hands it to the factory.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    /// <summary>
    /// Plain holder of nullable search criteria; a null property means the caller gave no value for
    /// that filter.
    /// </summary>
    internal class GetStandardSetSearchIdentity
    {
        /// <summary>
        /// Arguments are positional, and standardTypeID and divisionID come after active rather
        /// than near the other IDs. Callers must follow this order exactly, because several
        /// arguments are int? values that would still compile if swapped.
        /// </summary>
        public GetStandardSetSearchIdentity(
            int? locationID,
            int? standardID,
            int? standardNumber,
            string standardName,
            string standardSetName,
            bool? active,
            int? standardTypeID,
            short? divisionID,
            int? standardSetID,
            int? currentPage,
            int? pageSize,
            string sortBy,
            int? flags,
            int? flagsOperator
            )
        {
            this.locationID = locationID;
            this.standardID = standardID;
            this.standardNumber = standardNumber;
            this.standardName = standardName;
            this.standardSetName = standardSetName;
            this.active = active;
            this.StandardSetID = standardSetID;
            this.currentPage = currentPage;
            this.pageSize = pageSize;
            this.sortBy = sortBy;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.StandardTypeID = standardTypeID;
            this.DivisionID = divisionID;
        }

        /// <summary>
        /// Property names mix lower and upper camel case, and the mapper below returns these exact
        /// spellings.
        /// </summary>
        public int? locationID { get; set; }

        public int? standardID { get; set; }

        public int? standardNumber { get; set; }

        public string standardName { get; set; }

        public string standardSetName { get; set; }

        public bool? active { get; set; }
        public int? StandardTypeID { get; set; }
        public short? DivisionID { get; set; }

        public int? StandardSetID { get; set; }
        public int? Flags { get; set; }
        public int? FlagsOperator { get; set; }

        public int? currentPage { get; set; }

        public int? pageSize { get; set; }

        public string sortBy { get; set; }

    }

    internal sealed class GetStandardSetSearchSelectionFactory
        : ISelectionFactory<GetStandardSetSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetStandardSetSearchSelectionFactory()
        {

        }

        /// <summary>
        /// Every parameter is bound on each call whether or not its value is set. The procedure
        /// therefore always receives all fourteen and decides how a missing filter behaves.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetStandardSetSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStandardSetSearch");
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.locationID);
            db.AddInParameter(dbCommand, "standardID", DbType.Int32, domainObject.standardID);
            db.AddInParameter(dbCommand, "standardNumber", DbType.Int32, domainObject.standardNumber);
            db.AddInParameter(dbCommand, "standardName", DbType.String, domainObject.standardName);
            db.AddInParameter(dbCommand, "standardSetName", DbType.String, domainObject.standardSetName);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.active);
            db.AddInParameter(dbCommand, "standardTypeID", DbType.Int32, domainObject.StandardTypeID);
            // DivisionID is a short, so it is bound as Int16 to match its type.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(dbCommand, "standardSetID", DbType.Int32, domainObject.StandardSetID);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);

            // Paging and sort values are bound last. currentPage and pageSize are handed to the
            // procedure as given, with no range check here.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.sortBy);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.currentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.pageSize);

            return dbCommand;
        }

        /// <summary>
        /// Returns the property spelling for each bound parameter, matching the identity's mixed
        /// casing. For example, standardTypeID maps to StandardTypeID while standardID stays
        /// standardID. Unknown names throw ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                case "standardID":
                    return "standardID";
                case "standardNumber":
                    return "standardNumber";
                case "standardName":
                    return "standardName";
                case "standardSetName":
                    return "standardSetName";
                case "active":
                    return "active";
                case "standardTypeID":
                    return "StandardTypeID";
                case "divisionID":
                    return "DivisionID";
                case "standardSetID":
                    return "StandardSetID";
                case "flags":
                    return "Flags";
                case "flagsOperator":
                    return "FlagsOperator";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
