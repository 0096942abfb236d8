/*
 * Turns a GetEquationSearchIdentity into the GetEquationSearch stored procedure command, with one
 * parameter for each criterion plus paging and sort, and maps parameter names from database errors
 * back to property names.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetEquationSearchSelectionFactory : ISelectionFactory<GetEquationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetEquationSearchIdentity domainObject)
        {
            // A new command is built on every call, and the identity object is only read.
            DbCommand command = db.GetStoredProcCommand("GetEquationSearch");
            // Values go in directly with no null branch, so a criterion left null is still added
            // by name; the paging and sort values are passed through as given.
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "equationPrefix", DbType.String, domainObject.EquationPrefix);
            db.AddInParameter(command, "equationDescription", DbType.String, domainObject.EquationDescription);
            db.AddInParameter(command, "equation", DbType.String, domainObject.Equation);
            db.AddInParameter(command, "elementID", DbType.Int32, domainObject.ElementID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "equationTypeID", DbType.Int32, domainObject.EquationTypeID);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps names such as elementID to ElementID. It also lists equationID, flags and the
            // audit fields, which this command does not send, and has no entry for equationTypeID,
            // currentPage, pageSize or sortBy, so an error naming one of those throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "active": return "Active";
                case "equationID": return "EquationID";
                case "equationPrefix": return "EquationPrefix";
                case "equationDescription": return "EquationDescription";
                case "equation": return "Equation";
                case "elementID": return "ElementID";
                case "locationID": return "LocationID";
                case "flags": return "Flags";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
