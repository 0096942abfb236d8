namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This class encapsulates creating the SQL and assigning the lookup parameters necessary to select rows from the EmailTemplate table based on search criteria in the TALRIRIX_DAT database.
    /// </summary>
    internal sealed class GetEmailTemplateSearchSelectionFactory : BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<GetEmailTemplateSearchIdentity>, BraveNor.LIMS.DAL.DataAccess.IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetEmailTemplateSearchSelectionFactory"/> class.
        /// </summary>
        public GetEmailTemplateSearchSelectionFactory()
        {
        }

        /// <summary>
        /// This method creates a database command that will populate a Composite based on the values for each row retrieved in the database.
        /// </summary>
        /// <param name="database">A database object.</param>
        /// <param name="domainObject">A GetEmailTemplateSearchIdentity.</param>
        /// <returns>A DbCommand object.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database database, GetEmailTemplateSearchIdentity domainObject)
        {
            System.Data.Common.DbCommand cmd = database.GetStoredProcCommand("GetEmailTemplateSearch");
            // Null criteria are added with a null value; whether the data layer turns that into
            // DBNull is decided by the library, not by this code.
            database.AddInParameter(cmd, "emailTemplateID", DbType.Int32, domainObject.EmailTemplateID);
            database.AddInParameter(cmd, "templateName", DbType.String, domainObject.TemplateName);
            database.AddInParameter(cmd, "templateDescription", DbType.String, domainObject.TemplateDescription);
            database.AddInParameter(cmd, "divisionID", DbType.Int16, domainObject.DivisionID);
            database.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            database.AddInParameter(cmd, "clientID", DbType.Int32, domainObject.ClientID);
            database.AddInParameter(cmd, "productID", DbType.Int32, domainObject.ProductID);
            database.AddInParameter(cmd, "gradeID", DbType.Int32, domainObject.GradeID);
            database.AddInParameter(cmd, "layoutID", DbType.Int32, domainObject.LayoutID);
            database.AddInParameter(cmd, "subject", DbType.String, domainObject.Subject);
            database.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            database.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            // The page number and page size pass straight to the procedure without range checks,
            // so zero or negative values reach the database as they are.
            database.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            database.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            // SortBy is sent as a plain string parameter; how it is applied is decided in the
            // procedure.
            database.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// This method encapsulates mapping from the parameter name in a database command object to the corresponding property in the business objects.
        /// </summary>
        /// <param name="dbParameter">The name of the parameter as it appears in an SQL command object.</param>
        /// <returns>A string representing the name of the property in the business object that is mapped to the parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keys mirror the parameter names added in ConstructSelectCommand, including the
            // paging parameters.
            switch (dbParameter)
            {
                case "emailTemplateID":
                    return "EmailTemplateID";
                case "templateName":
                    return "TemplateName";
                case "templateDescription":
                    return "TemplateDescription";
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
                case "subject":
                    return "Subject";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // The parameter does not exist in the database command object.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
