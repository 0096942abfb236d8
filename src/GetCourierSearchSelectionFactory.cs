/*
 * Builds the GetCourierSearch command from the criteria in a GetCourierSearchIdentity, and maps
 * parameter names from validation errors back to property names. It sends seven parameters for
 * filtering, paging and sorting, and it reads nothing back from the command.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCourierSearchSelectionFactory
        : ISelectionFactory<GetCourierSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetCourierSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetCourierSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetCourierSearch");
            // All seven criteria are added unconditionally through the overload that takes a
            // value, passing null straight through when a filter is unset. This differs from the
            // insert and update factories, which switch to the overload without a value.
            db.AddInParameter(command, "active", System.Data.DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "courierName", System.Data.DbType.String, domainObject.CourierName);
            db.AddInParameter(command, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            db.AddInParameter(command, "multiLocationIDs", System.Data.DbType.String, domainObject.MultiLocationIDs);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Known names map to PascalCase property names, except courierID, which stays lower case.
        /// The list includes courierID and the created and last-updated names, which this command
        /// does not send. It leaves out currentPage, pageSize and sortBy, so an error naming any of
        /// those three throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "courierID":
                    return "courierID";
                case "courierName":
                    return "CourierName";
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
                case "multiLocationIDs":
                    return "MultiLocationIDs";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
