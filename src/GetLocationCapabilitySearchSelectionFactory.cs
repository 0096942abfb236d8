/*
 * Builds the GetLocationCapabilitySearch stored procedure call from a search identity and
 * translates parameter names back to property names. ConstructSelectCommand adds all eight
 * identity values as input parameters, whether or not they are null. The repository's
 * HandleSqlException uses MapDbParameterToBusinessEntityProperty when the procedure raises a
 * validation error that names a parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetLocationCapabilitySearchSelectionFactory : ISelectionFactory<GetLocationCapabilitySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetLocationCapabilitySearchIdentity domainObject)
        {
            var dbCommand = db.GetStoredProcCommand("GetLocationCapabilitySearch");
            // These parameter names must match the cases in the switch below; a validation error
            // naming divisionID, for example, is mapped back to DivisionID through it.
            db.AddInParameter(dbCommand, "locationCapabilityID", DbType.Int32, domainObject.LocationCapabilityID);
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "digestCode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "locationCapabilityID":
                    return "LocationCapabilityID";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "digestCode":
                    return "DigestCode";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }

            // Any name not listed above ends here. The switch is case-sensitive, so DivisionID
            // with a capital D also lands here.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
