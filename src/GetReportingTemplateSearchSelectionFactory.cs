/*
 * Builds the command for the GetReportingTemplateSearch stored procedure from a
 * GetReportingTemplateSearchIdentity, passing all twenty criteria and paging values as input
 * parameters, and maps the procedure's parameter names back to entity property names.
 * GetReportingTemplateSearchFactory reads the rows it produces. Null criteria are handed to the
 * procedure unchanged, so the database decides how an absent criterion affects the filtering.
 */
#region Using

using System.Data;
using System.Data.Common;

using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion
namespace BraveNor.LIMS.DAL.DataAccess
{
    ///-------------------------------------------------------------------------------------------------
    /// Class:			GetReportingTemplateSearchSelectionFactory
    /// Description:	Used for selecting reportingTemplate by criteria
    ///                 Maps the stored proc GetReportingTemplateSearch
    ///-------------------------------------------------------------------------------------------------
    #region GetReportingTemplateSearchSelectionFactory

    internal sealed class GetReportingTemplateSearchSelectionFactory : ISelectionFactory<GetReportingTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// domainObject is dereferenced for every parameter, so a null identity throws
        /// NullReferenceException at the first AddInParameter call.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetReportingTemplateSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetReportingTemplateSearch");

            // Each nullable value is passed straight through without a null check. The insert
            // factory instead adds parameters with no value for nulls.
            db.AddInParameter(cmd, "reportingTemplateID", DbType.Int32, domainObject.ReportingTemplateID);
            db.AddInParameter(cmd, "reportTemplateName", DbType.String, domainObject.ReportTemplateName);
            db.AddInParameter(cmd, "reportTemplateDescription", DbType.String, domainObject.ReportTemplateDescription);
            // divisionID is typed Int16 to match the identity's short property.
            db.AddInParameter(cmd, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(cmd, "productID", DbType.Int32, domainObject.ProductID);
            db.AddInParameter(cmd, "gradeID", DbType.Int32, domainObject.GradeID);
            db.AddInParameter(cmd, "layoutID", DbType.Int32, domainObject.LayoutID);
            db.AddInParameter(cmd, "languageID", DbType.Int32, domainObject.LanguageID);
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "defaultTitle", DbType.String, domainObject.DefaultTitle);
            // termConditionID is sent as a 32-bit integer, matching the identity's int? property.
            db.AddInParameter(cmd, "termConditionID", DbType.Int32, domainObject.TermConditionID);
            db.AddInParameter(cmd, "accreditationID", DbType.Int32, domainObject.AccreditationID);
            db.AddInParameter(cmd, "emailTemplateID", DbType.Int32, domainObject.EmailTemplateID);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            // MultipleLocationIds keeps its PascalCase spelling, unlike the camelCase names around
            // it.
            db.AddInParameter(cmd, "MultipleLocationIds", DbType.String, domainObject.MultipleLocationIds);
            // The paging and sorting values are added last, after every filter parameter.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

            return cmd;
        }

        /// <summary>
        /// Translates the camelCase parameter names above into ReportingTemplate property names, so
        /// "sortBy" gives "SortBy". Matching is case-sensitive, so "SortBy" itself falls to the
        /// default branch and throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "reportingTemplateID":
                    return "ReportingTemplateID";
                case "reportTemplateName":
                    return "ReportTemplateName";
                case "reportTemplateDescription":
                    return "ReportTemplateDescription";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "clientID":
                    return "ClientID";
                case "productID":
                    return "ProductID";
                case "gradeID":
                    return "GradeID";
                case "layoutID":
                    return "LayoutID";
                case "languageID":
                    return "LanguageID";
                case "active":
                    return "Active";
                case "defaultTitle":
                    return "DefaultTitle";
                case "termConditionID":
                    return "TermConditionID";
                case "accreditationID":
                    return "AccreditationID";
                case "emailTemplateID":
                    return "EmailTemplateID";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";

                // The message is the shared GenericResources.InvalidParameterName text, formatted
                // with no arguments, and the rejected name becomes the exception's ParamName.
                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #region Constructors

        public GetReportingTemplateSearchSelectionFactory()
        {
        }
        #endregion
    }

    #endregion
}
