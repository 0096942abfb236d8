/*
 * Turns a search identity into a command for the GetSampleTemplateConfigurationFilterSearch stored
 * procedure and maps each parameter name back to the identity's property. ConstructSelectCommand
 * adds nine input parameters in a fixed order, one per identity property, and
 * MapDbParameterToBusinessEntityProperty recognises exactly those nine names.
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
    internal sealed class GetSampleTemplateConfigurationFilterSearchSelectionFactory : ISelectionFactory<GetSampleTemplateConfigurationFilterSearchIdentity>
		,IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSampleTemplateConfigurationFilterSearchIdentity> Members

        /// <summary>
        /// Every criterion is passed straight to AddInParameter with no null branch, unlike the
        /// insert and update factories, so an unset criterion is handed over as null; domainObject
        /// itself must not be null, because every parameter line dereferences it.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSampleTemplateConfigurationFilterSearchIdentity domainObject)
        {
            DbCommand getSampleTemplateConfigurationFilterSearchSelectCommand = db.GetStoredProcCommand("GetSampleTemplateConfigurationFilterSearch");
            db.AddInParameter(getSampleTemplateConfigurationFilterSearchSelectCommand, "sampleTemplateConfigurationFilterID", DbType.Int32, domainObject.SampleTemplateConfigurationFilterID);

            db.AddInParameter(getSampleTemplateConfigurationFilterSearchSelectCommand, "sampleTemplateConfigurationID", DbType.Int64, domainObject.SampleTemplateConfigurationID);

            db.AddInParameter(getSampleTemplateConfigurationFilterSearchSelectCommand, "category", DbType.String, domainObject.Category);

            db.AddInParameter(getSampleTemplateConfigurationFilterSearchSelectCommand, "field", DbType.String, domainObject.Field);

            db.AddInParameter(getSampleTemplateConfigurationFilterSearchSelectCommand, "locationID", DbType.Int32, domainObject.LocationID);

            db.AddInParameter(getSampleTemplateConfigurationFilterSearchSelectCommand, "active", DbType.Boolean, domainObject.Active);

            // currentPage, pageSize and sortBy travel as ordinary parameters and are passed
            // through as given, with no range or value checks in this method.
            db.AddInParameter(getSampleTemplateConfigurationFilterSearchSelectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(getSampleTemplateConfigurationFilterSearchSelectCommand, "pageSize", DbType.Int32, domainObject.PageSize);

            db.AddInParameter(getSampleTemplateConfigurationFilterSearchSelectCommand, "sortBy", DbType.String, domainObject.SortBy);

            return getSampleTemplateConfigurationFilterSearchSelectCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is case sensitive and keyed on the lower-camel names added above; e.g.
            // "category" returns "Category", while "Category" falls to the default and throws
            // ArgumentException carrying the unknown name as its parameter name.
            switch (dbParameter)
            {
                case "sampleTemplateConfigurationFilterID":
                    return "SampleTemplateConfigurationFilterID";

                case "sampleTemplateConfigurationID":
                    return "SampleTemplateConfigurationID";

                case "category":
                    return "Category";

                case "field":
                    return "Field";

                case "locationID":
                    return "LocationID";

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
}
