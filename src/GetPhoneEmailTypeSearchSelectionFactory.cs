/*
 * Turns a GetPhoneEmailTypeSearchIdentity into a GetPhoneEmailTypeSearch stored procedure command
 * with six input parameters. It also maps the parameter names reported by database errors back to
 * property names, so an error can be tied to a property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region INCLUDES

    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    #endregion

    #region Globals

    /// <summary>
    /// This Class exposes the method for searching Phone Email Type.
    /// </summary>
    internal sealed class GetPhoneEmailTypeSearchSelectionFactory : ISelectionFactory<GetPhoneEmailTypeSearchIdentity>, IDbToBusinessEntityNameMapper
	{
        public GetPhoneEmailTypeSearchSelectionFactory()
        {
        }

        /// <summary>
        /// domainObject must not be null, since each property is read directly. The parameter names
        /// must match the procedure's own.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetPhoneEmailTypeSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetPhoneEmailTypeSearch");
            // Criteria are sent even when null; what a null criterion means for the search is
            // decided by the procedure.
            db.AddInParameter(command, "phoneEmailTypeID", DbType.Int32, domainObject.PhoneEmailTypeID);
            db.AddInParameter(command, "displayName", DbType.String, domainObject.DisplayName);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        /// <summary>
        /// This is method to handle Phone Email Type identity data.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Maps camelCase parameter names to PascalCase property names; for example,
            // displayName gives DisplayName.
            switch (dbParameter)
            {
                case "phoneEmailTypeID":
                    return "PhoneEmailTypeID";
                case "displayName":
                    return "DisplayName";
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
                // Names without a case throw ArgumentException, and so do currentPage, pageSize
                // and sortBy, even though this command sends them.
                default:
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
    #endregion
}
