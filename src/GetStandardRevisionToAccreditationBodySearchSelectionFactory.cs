/*
 * Builds the search command from a GetStandardRevisionToAccreditationBodySearchIdentity, adding
 * one input parameter per identity property, ten in all. It also maps those parameter names back
 * to property names. Each parameter name is the property name with its first letter lowered. For
 * an error about a parameter to be translated, the mapper's switch must list exactly the names
 * used in ConstructSelectCommand.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardRevisionToAccreditationBodySearchSelectionFactory : ISelectionFactory<GetStandardRevisionToAccreditationBodySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// domainObject must not be null, because its properties are read directly.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetStandardRevisionToAccreditationBodySearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStandardRevisionToAccreditationBodySearch");
            // Each nullable value is passed straight through. Unlike the update factory, no null
            // check picks a value-less overload, so a null filter reaches AddInParameter as a null
            // value.
            db.AddInParameter(dbCommand, "standardRevisionToAccreditationBodyID", DbType.Int32, domainObject.StandardRevisionToAccreditationBodyID);
            db.AddInParameter(dbCommand, "schemeToStandardRevisionID", DbType.Int32, domainObject.SchemeToStandardRevisionID);
            db.AddInParameter(dbCommand, "accreditationBodyID", DbType.Int32, domainObject.AccreditationBodyID);
            // The DbType of each parameter must agree with the identity's property type; here
            // Int16 matches Int16? DivisionID.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "minReportThreshold", DbType.Decimal, domainObject.MinReportThreshold);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy is sent as a DbType.String parameter value, not as text joined into the
            // command.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive: "divisionID" maps to "DivisionID", while
            // "DivisionID" is not listed and falls through to the throw.
            switch (dbParameter)
            {
                case "standardRevisionToAccreditationBodyID":
                    return "StandardRevisionToAccreditationBodyID";
                case "schemeToStandardRevisionID":
                    return "SchemeToStandardRevisionID";
                case "accreditationBodyID":
                    return "AccreditationBodyID";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "minReportThreshold":
                    return "MinReportThreshold";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }
            // Any unlisted name raises ArgumentException, with the unmatched name as its
            // ParamName.
            throw new ArgumentException(string.Format(
                System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
