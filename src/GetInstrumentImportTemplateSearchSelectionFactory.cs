/*
 * Packages the search criteria for InstrumentImportTemplates and turns them into a command for the
 * search procedure. GetInstrumentImportTemplateSearchIdentity carries six optional values: ID,
 * location, name, page, page size and sort key. ConstructSelectCommand copies each of them into a
 * parameter with a camelCase name. MapDbParameterToBusinessEntityProperty reverses that naming, so
 * the two lists must stay in step.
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
    /// <summary>
    /// Plain holder with settable properties. Any criterion can be null, and nothing here validates
    /// the page numbers or the sort key.
    /// </summary>
    internal class GetInstrumentImportTemplateSearchIdentity
    {
        /// <summary>
        /// Argument order is ID, location, name, current page, page size, sort key. Callers pass
        /// positionally, so reordering these would silently swap values of the same type.
        /// </summary>
        public GetInstrumentImportTemplateSearchIdentity(int? instrumentImportTemplateID, int? locationID, string templateName, int? currentPage, int? pageSize, string sortBy)
        {
            this.InstrumentImportTemplateID = instrumentImportTemplateID;
            this.LocationID = locationID;
            this.TemplateName = templateName;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? InstrumentImportTemplateID { get; set; }

        public int? LocationID { get; set; }

        public string TemplateName { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }

    internal sealed class GetInstrumentImportTemplateSearchSelectionFactory : ISelectionFactory<GetInstrumentImportTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// All six parameters are always added, even when a criterion is null. The procedure
        /// therefore always receives the full set, and the DbType of each is fixed.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetInstrumentImportTemplateSearchIdentity domainObject)
        {
            DbCommand retval = db.GetStoredProcCommand("GetInstrumentImportTemplateSearch");
            // The nullable int is passed directly; a null here reaches the command as a null
            // parameter value.
            db.AddInParameter(retval, "instrumentImportTemplateID", DbType.Int32, domainObject.InstrumentImportTemplateID);
            db.AddInParameter(retval, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(retval, "templateName", DbType.String, domainObject.TemplateName);
            db.AddInParameter(retval, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(retval, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(retval, "sortBy", DbType.String, domainObject.SortBy);

            return retval;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Example: "pageSize" maps to "PageSize". Any other spelling, including "PageSize"
            // itself, falls to the default and throws.
            switch (dbParameter)
            {
                case "instrumentImportTemplateID":
                    return "InstrumentImportTemplateID";
                case "locationID":
                    return "LocationID";
                case "templateName":
                    return "TemplateName";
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
    }
}
