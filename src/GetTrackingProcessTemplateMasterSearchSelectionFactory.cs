/*
 * Turns a GetTrackingProcessTemplateMasterSearchIdentity into a command for the
 * GetTrackingProcessTemplateMasterSearch stored procedure, with one input parameter per property.
 * It also maps those camelCase parameter names back to property names when the database reports a
 * validation error. The names added in ConstructSelectCommand and the cases in the mapper must
 * stay in step, or an error about a parameter would surface as an ArgumentException instead.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <remarks>
    /// Generated on 1/27/2021 3:32:53 PM
    /// </remarks>
    internal sealed class GetTrackingProcessTemplateMasterSearchSelectionFactory : ISelectionFactory<GetTrackingProcessTemplateMasterSearchIdentity>
        , IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetTrackingProcessTemplateMasterSearchIdentity> Members

        /// <summary>
        /// A null domainObject fails on the first property read, before any parameter is added.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetTrackingProcessTemplateMasterSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetTrackingProcessTemplateMasterSearch");

            // Nullable properties with no value box to null, so an unset filter is still added,
            // with a null value, rather than being left out.
            db.AddInParameter(command, "trackingProcessTemplateID", DbType.Int32, domainObject.TrackingProcessTemplateID);
            db.AddInParameter(command, "trackingProcessTemplateName", DbType.String, domainObject.TrackingProcessTemplateName);
            db.AddInParameter(command, "description", DbType.String, domainObject.Description);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "trackingProcessTemplateID":
                    return "TrackingProcessTemplateID";
                case "trackingProcessTemplateName":
                    return "TrackingProcessTemplateName";
                case "description":
                    return "Description";
                case "locationID":
                    return "LocationID";
                // Every name added above has a case here, including the paging and sort names,
                // which map to properties of the search identity rather than of the entity.
                case "active":
                    return "Active";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

} // End Namespace
