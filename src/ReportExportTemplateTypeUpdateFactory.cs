/*
 * Builds the command for the UpdateReportExportTemplateType stored procedure from a
 * ReportExportTemplateType, and maps the command's parameter names back to property names for
 * error reporting. ConstructUpdateCommand sends every property as an input, with the id added last
 * to identify the row. The caller runs the command.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class ReportExportTemplateTypeUpdateFactory : IDbToBusinessEntityNameMapper,
                                IUpdateFactory<ReportExportTemplateType>
    {
        #region IUpdateFactory<ReportExportTemplateType> Members

        /// <summary>
        /// Unlike the insert factory, this uses no output parameter; the id travels in as an
        /// ordinary input.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ReportExportTemplateType domainObj)
        {
            // Parameter names here are camel case and must match the procedure's own names.
            var command = db.GetStoredProcCommand("UpdateReportExportTemplateType");

            // Each nullable property follows this pattern: no value adds the parameter without
            // one; otherwise the property's value is attached.
            if (domainObj.ReportExportTemplateTypeName == null)
            {
                db.AddInParameter(command, "reportExportTemplateTypeName", DbType.String);
            }
            else { db.AddInParameter(command, "reportExportTemplateTypeName", DbType.String, domainObj.ReportExportTemplateTypeName); }

            if (domainObj.ReportExportTemplateTypeDescription == null)
            {
                db.AddInParameter(command, "reportExportTemplateTypeDescription", DbType.String);
            }
            else { db.AddInParameter(command, "reportExportTemplateTypeDescription", DbType.String, domainObj.ReportExportTemplateTypeDescription); }

            // LocationID is always sent as it stands, with no null branch.
            db.AddInParameter(command, "locationID", DbType.Int32, domainObj.LocationID);

            if (domainObj.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else { db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, domainObj.LastUpdatedOn); }

            if (domainObj.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else { db.AddInParameter(command, "lastUpdatedBy", DbType.String, domainObj.LastUpdatedBy); }

            // Creation fields are sent on update as well, so whatever the entity holds for them
            // reaches the procedure.
            if (domainObj.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else { db.AddInParameter(command, "createdOn", DbType.DateTime, domainObj.CreatedOn); }

            if (domainObj.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else { db.AddInParameter(command, "createdBy", DbType.String, domainObj.CreatedBy); }

            // Flags goes through as a plain int, with no bit handling here.
            if (domainObj.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else { db.AddInParameter(command, "flags", DbType.Int32, domainObj.Flags); }

            // The id is the row selector; an id that matches no row is not detected here.
            db.AddInParameter(command, "reportExportTemplateTypeID", DbType.Int32, domainObj.ReportExportTemplateTypeID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps each camel-case parameter name to its Pascal-case property, for example
        /// 'lastUpdatedBy' to 'LastUpdatedBy', so a validation error can point at the property.
        /// Unknown names throw ArgumentException with the name as ParamName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "reportExportTemplateTypeID":
                    return "ReportExportTemplateTypeID";
                case "reportExportTemplateTypeName":
                    return "ReportExportTemplateTypeName";
                case "reportExportTemplateTypeDescription":
                    return "ReportExportTemplateTypeDescription";
                case "locationID":
                    return "LocationID";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(
                                  string.Format(
                                        CultureInfo.CurrentCulture,
                                        Generic.GenericResources.InvalidParameterName
                                        ),
                                  dbParameter);
            }
        }

        #endregion
    }
}
