/*
 * Builds the stored procedure call for a SpecType search from a GetSpecTypeSearchIdentity, adding
 * one input parameter per identity property. It also maps parameter names reported in database
 * validation errors back to names that the repository's exception handler passes on.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecTypeSearchSelectionFactory :
        ISelectionFactory<GetSpecTypeSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetSpecTypeSearchIdentity domainObject)
        {
            var command = db.GetStoredProcCommand("GetSpecTypeSearch");
            // Every parameter is added whether or not its value is null, so the procedure always
            // receives all seven parameters.
            db.AddInParameter(command, "spectypeID", DbType.Int32, domainObject.SpecTypeID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "worktypeID", DbType.Int32, domainObject.WorktypeID);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each known name is returned unchanged; for example "pageSize" maps to "pageSize". A
            // name not in this list throws ArgumentException.
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                case "worktypeID":
                    return "worktypeID";
                case "flags":
                    return "flags";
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
