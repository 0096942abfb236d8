/*
 * Turns a GetOvenSearchIdentity into a GetOvenSearch stored procedure command with seven input
 * parameters. It also maps the parameter names found in database validation errors back to Oven
 * property names for OvenRepository.HandleSqlException. The search rows themselves are built by
 * GetOvenSearchFactory.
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
    /// This Class exposes the method for computing the value of Oven search criteria.
    /// </summary>
    internal sealed class GetOvenSearchSelectionFactory : ISelectionFactory<GetOvenSearchIdentity>, IDbToBusinessEntityNameMapper
	{
        public GetOvenSearchSelectionFactory()
        {
        }

        /// <summary>
        /// domainObject must not be null, because its properties are read directly. Every property
        /// becomes one parameter whose name must match the procedure's.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetOvenSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetOvenSearch");
            // Criteria are sent even when null; how a null criterion filters the result is up to
            // the procedure.
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "ovenName", DbType.String, domainObject.OvenName);
            db.AddInParameter(command, "ovenDescription", DbType.String, domainObject.OvenDescription);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // HandleSqlException splits a validation message at its colons and looks up the first
            // part here. For example, a message beginning "ovenName:" is reported against
            // OvenName, with the text after the colon as the message.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "ovenID":
                    return "ovenID";
                case "ovenName":
                    return "OvenName";
                case "ovenDescription":
                    return "OvenDescription";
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
                // A name without a case, such as currentPage, pageSize or sortBy, throws
                // ArgumentException. That exception then escapes HandleSqlException in place of a
                // validation exception.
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
