/*
 * Builds the command that runs the InsertReportingTemplate stored procedure from a
 * ReportingTemplate, reads back the identifier the procedure assigns, and maps the procedure's
 * parameter names to entity properties. ConstructInsertCommand adds one input per stored field
 * plus an output parameter for the new identifier. After the caller executes that command,
 * SetNewID copies the output value onto the same entity. Null properties are still sent as
 * parameters, only without a value, so the procedure always receives its full parameter list.
 */
#region Using Directives

using System.Data;
using System.Data.Common;

using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;


#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///-------------------------------------------------------------------------------------------------
    /// Class:			ReportingTemplateInsertFactory
    /// Description:	Used for inserting ReportingTemplate
    ///                 Maps the stored procedure InsertReportingTemplate
    ///-------------------------------------------------------------------------------------------------

    #region ReportingTemplateInsertFactory

    internal sealed class ReportingTemplateInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ReportingTemplate>
    {
        /// <summary>
        /// reportingTemplate is dereferenced immediately, so it must not be null. Its own
        /// ReportingTemplateID is never sent, because that value comes back through the output
        /// parameter. Parameters are added in a fixed order, with signatureLabel and the output
        /// placed before jsonData.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ReportingTemplate reportingTemplate)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertReportingTemplate");

            // Each field below follows the same pattern. A null property adds a typed parameter
            // with no value, and a set property adds the parameter with its value.
            if (reportingTemplate.ReportTemplateName == null)
            {
                db.AddInParameter(cmd, "reportTemplateName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "reportTemplateName", DbType.String, reportingTemplate.ReportTemplateName);
            }

            if (reportingTemplate.ReportTemplateDescription == null)
            {
                db.AddInParameter(cmd, "reportTemplateDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "reportTemplateDescription", DbType.String, reportingTemplate.ReportTemplateDescription);
            }

            // divisionID is typed Int16 and termConditionID below is Int64, matching the getters
            // the reader factories use for those columns.
            if (reportingTemplate.DivisionID == null)
            {
                db.AddInParameter(cmd, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(cmd, "divisionID", DbType.Int16, reportingTemplate.DivisionID);
            }

            if (reportingTemplate.LocationID == null)
            {
                db.AddInParameter(cmd, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "locationID", DbType.Int32, reportingTemplate.LocationID);
            }

            if (reportingTemplate.ClientID == null)
            {
                db.AddInParameter(cmd, "clientID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "clientID", DbType.Int32, reportingTemplate.ClientID);
            }

            if (reportingTemplate.ProductID == null)
            {
                db.AddInParameter(cmd, "productID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "productID", DbType.Int32, reportingTemplate.ProductID);
            }

            if (reportingTemplate.GradeID == null)
            {
                db.AddInParameter(cmd, "gradeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "gradeID", DbType.Int32, reportingTemplate.GradeID);
            }

            if (reportingTemplate.LayoutID == null)
            {
                db.AddInParameter(cmd, "layoutID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "layoutID", DbType.Int32, reportingTemplate.LayoutID);
            }

            if (reportingTemplate.LanguageID == null)
            {
                db.AddInParameter(cmd, "languageID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "languageID", DbType.Int32, reportingTemplate.LanguageID);
            }

            // Active is nullable here, so a template can be inserted with no active state given.
            if (reportingTemplate.Active == null)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, reportingTemplate.Active);
            }

            if (reportingTemplate.DefaultTitle == null)
            {
                db.AddInParameter(cmd, "defaultTitle", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "defaultTitle", DbType.String, reportingTemplate.DefaultTitle);
            }

            if (reportingTemplate.TermConditionID == null)
            {
                db.AddInParameter(cmd, "termConditionID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(cmd, "termConditionID", DbType.Int64, reportingTemplate.TermConditionID);
            }

            if (reportingTemplate.AccreditationID == null)
            {
                db.AddInParameter(cmd, "accreditationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "accreditationID", DbType.Int32, reportingTemplate.AccreditationID);
            }

            if (reportingTemplate.EmailTemplateID == null)
            {
                db.AddInParameter(cmd, "emailTemplateID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "emailTemplateID", DbType.Int32, reportingTemplate.EmailTemplateID);
            }

            if (reportingTemplate.Flags == null)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, reportingTemplate.Flags);
            }

            // CreatedOn and LastUpdatedOn are taken from the entity as given, and nothing here
            // fills in the current time.
            if (reportingTemplate.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, reportingTemplate.CreatedOn);
            }

            if (reportingTemplate.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, reportingTemplate.CreatedBy);
            }

            if (reportingTemplate.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, reportingTemplate.LastUpdatedOn);
            }

            if (reportingTemplate.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, reportingTemplate.LastUpdatedBy);
            }

            // signatureLabel is added directly with its value, without the null branch that the
            // other fields use.
            db.AddInParameter(cmd, "signatureLabel", DbType.String, reportingTemplate.SignatureLabel);
            // The output is sized 4, the byte width of a 32-bit integer, and it only holds a value
            // after the command has been executed.
            db.AddOutParameter(cmd, "reportingTemplateID", DbType.Int32, 4);

            // jsonData follows the same null pattern and is the last parameter added.
            if (reportingTemplate.JSONData == null)
            {
                db.AddInParameter(cmd, "jsonData", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "jsonData", DbType.String, reportingTemplate.JSONData);
            }

            return cmd;
        }

        /// <summary>
        /// Must be called only after the command from ConstructInsertCommand has been executed on
        /// db, because before that the output has no value. The result is unboxed straight to int,
        /// so if the procedure leaves the output null the DBNull value makes the cast throw
        /// InvalidCastException, and the entity's identifier stays unchanged.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ReportingTemplate reportingTemplate)
        {
            int parameterValue = (int)db.GetParameterValue(command, "ReportingTemplateID");
            // Writes the new key onto the caller's entity, so the same instance that was passed to
            // ConstructInsertCommand now carries its database identifier.
            reportingTemplate.ReportingTemplateID = parameterValue;
        }

        /// <summary>
        /// Maps the camelCase names used above to property names, for example "jsonData" to
        /// "JSONData", including the output reportingTemplateID. Matching is case-sensitive, and
        /// any unknown name throws.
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
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "signatureLabel":
                    return "SignatureLabel";
                case "jsonData":
                    return "JSONData";

                // The message is the shared GenericResources.InvalidParameterName text, and the
                // rejected name is passed as ParamName.
                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion
}
