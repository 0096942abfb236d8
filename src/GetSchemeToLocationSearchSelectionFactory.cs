/*
 * Turns a GetSchemeToLocationSearchIdentity into a call to the stored procedure
 * GetSchemeToLocationSearch, adding one input parameter per identity property. Parameter names are
 * camel-cased, and the mapper translates each back to its Pascal-cased property name, throwing
 * ArgumentException for any name outside those seven. Null values are passed straight through,
 * unlike SchemeToLocationInsertFactory, which switches to a value-less overload for nulls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSchemeToLocationSearchSelectionFactory : ISelectionFactory<GetSchemeToLocationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetSchemeToLocationSearchIdentity domainObject)
        {
            var dbCommand = db.GetStoredProcCommand("GetSchemeToLocationSearch");
            // Each nullable property is boxed, so a null one arrives as a null object reference;
            // no substitution is done here.
            db.AddInParameter(dbCommand, "schemeToLocationID", DbType.Int32, domainObject.SchemeToLocationID);
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, domainObject.SchemeID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "flag", DbType.Int32, domainObject.Flag);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // SortBy is passed through as free text, with no check here against a list of column
            // names.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "schemeToLocationID":
                    return "SchemeToLocationID";

                case "schemeID":
                    return "SchemeID";

                case "locationID":
                    return "LocationID";

                case "flag":
                    return "Flag";

                case "currentPage":
                    return "CurrentPage";
                
                case "pageSize":
                    return "PageSize";
                
                case "sortBy":
                    return "SortBy";

                // Matching is exact and case-sensitive, so "SchemeToLocationID" with a capital S
                // throws here.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
