/*
 * Builds the UpdateReportingTemplate stored-procedure command from a ReportingTemplate by adding
 * one input parameter per field, twenty-two in all, and returns it without running it. A null
 * reference or an empty nullable field is added through the overload that takes no value; a
 * present value is added with its value. ReportingTemplateID and SignatureLabel are always added
 * through the value overload. The same class maps each of these parameter names back to its
 * property name, which the repository uses when the database reports a validation error against a
 * named column.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{	
	/// <summary>Constructs an update functionality for the ReportingTemplate object.</summary>
	internal class ReportingTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ReportingTemplate>	
	{
    	/// <summary>
        /// Constructs the update command for the ReportingTemplate object.
        /// <param name="db">database defined in configuration file</param>
        /// <param name="reportingTemplate">instance of business entity ReportingTemplate which we want to update</param>
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ReportingTemplate reportingTemplate)
        {
            // Each AddInParameter call below attaches to this command. The parameter names used
            // here must match those in MapDbParameterToBusinessEntityProperty, or errors cannot be
            // mapped back.
            var command = db.GetStoredProcCommand("UpdateReportingTemplate");				
            // The key is added directly with no null branch, so the row to update is always
            // identified by the value on the entity.
            db.AddInParameter(command, "reportingTemplateID", DbType.Int32, reportingTemplate.ReportingTemplateID);   
            // Reference-typed fields are tested with == null, and nullable value fields below use
            // HasValue. In both cases a missing value goes through the three-argument overload,
            // which supplies no value.
            if (reportingTemplate.ReportTemplateName == null)
                db.AddInParameter(command, "reportTemplateName", DbType.String);
            else
                db.AddInParameter(command, "reportTemplateName", DbType.String, reportingTemplate.ReportTemplateName);
            if (reportingTemplate.ReportTemplateDescription == null)
                db.AddInParameter(command, "reportTemplateDescription", DbType.String);
            else
                db.AddInParameter(command, "reportTemplateDescription", DbType.String, reportingTemplate.ReportTemplateDescription);
            // DivisionID is sent as Int16, matching the short? divisionID filter that the
            // repository's search accepts; most other IDs are Int32.
            if (reportingTemplate.DivisionID.HasValue)
                db.AddInParameter(command, "divisionID", DbType.Int16, reportingTemplate.DivisionID.Value);
            else
                db.AddInParameter(command, "divisionID", DbType.Int16);
            if (reportingTemplate.LocationID.HasValue)
                db.AddInParameter(command, "locationID", DbType.Int32, reportingTemplate.LocationID.Value);
            else
                db.AddInParameter(command, "locationID", DbType.Int32);
            if (reportingTemplate.ClientID.HasValue)
                db.AddInParameter(command, "clientID", DbType.Int32, reportingTemplate.ClientID.Value);
            else
                db.AddInParameter(command, "clientID", DbType.Int32);
            if (reportingTemplate.ProductID.HasValue)
                db.AddInParameter(command, "productID", DbType.Int32, reportingTemplate.ProductID.Value);
            else
                db.AddInParameter(command, "productID", DbType.Int32);
            if (reportingTemplate.GradeID.HasValue)
                db.AddInParameter(command, "gradeID", DbType.Int32, reportingTemplate.GradeID.Value);
            else
                db.AddInParameter(command, "gradeID", DbType.Int32);
            if (reportingTemplate.LayoutID.HasValue)
                db.AddInParameter(command, "layoutID", DbType.Int32, reportingTemplate.LayoutID.Value);
            else
                db.AddInParameter(command, "layoutID", DbType.Int32);
            if (reportingTemplate.LanguageID.HasValue)
                db.AddInParameter(command, "languageID", DbType.Int32, reportingTemplate.LanguageID.Value);
            else
                db.AddInParameter(command, "languageID", DbType.Int32);
            if (reportingTemplate.Active.HasValue)
                db.AddInParameter(command, "active", DbType.Boolean, reportingTemplate.Active.Value);
            else
                db.AddInParameter(command, "active", DbType.Boolean);
            if (reportingTemplate.DefaultTitle == null)
                db.AddInParameter(command, "defaultTitle", DbType.String);
            else
                db.AddInParameter(command, "defaultTitle", DbType.String, reportingTemplate.DefaultTitle);
            // TermConditionID is sent as Int64, unlike the Int32 IDs around it.
            if (reportingTemplate.TermConditionID.HasValue)
                db.AddInParameter(command, "termConditionID", DbType.Int64, reportingTemplate.TermConditionID.Value);
            else
                db.AddInParameter(command, "termConditionID", DbType.Int64);
            if (reportingTemplate.AccreditationID.HasValue)
                db.AddInParameter(command, "accreditationID", DbType.Int32, reportingTemplate.AccreditationID.Value);
            else
                db.AddInParameter(command, "accreditationID", DbType.Int32);
            if (reportingTemplate.EmailTemplateID.HasValue)
                db.AddInParameter(command, "emailTemplateID", DbType.Int32, reportingTemplate.EmailTemplateID.Value);
            else
                db.AddInParameter(command, "emailTemplateID", DbType.Int32);
            if (reportingTemplate.Flags.HasValue)
                db.AddInParameter(command, "flags", DbType.Int32, reportingTemplate.Flags.Value);
            else
                db.AddInParameter(command, "flags", DbType.Int32);
            // CreatedOn and CreatedBy are sent on update too, with the same null handling as the
            // other fields.
            if (reportingTemplate.CreatedOn.HasValue)
                db.AddInParameter(command, "createdOn", DbType.DateTime, reportingTemplate.CreatedOn.Value);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            if (reportingTemplate.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, reportingTemplate.CreatedBy);
            if (reportingTemplate.LastUpdatedOn.HasValue)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, reportingTemplate.LastUpdatedOn.Value);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            if (reportingTemplate.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, reportingTemplate.LastUpdatedBy);
            // SignatureLabel has no null branch, so whatever it holds, null included, is passed
            // through the value overload.
            db.AddInParameter(command, "signatureLabel", DbType.String, reportingTemplate.SignatureLabel);   
            // JSONData is sent as the parameter jsonData; the mapper below turns that name back
            // into JSONData.
            if (reportingTemplate.JSONData == null)
                db.AddInParameter(command, "jsonData", DbType.String);
            else
                db.AddInParameter(command, "jsonData", DbType.String, reportingTemplate.JSONData);
            // The command is returned without being run. It runs outside this class, and the
            // repository's Save passes this factory to HandleSqlException if a SqlException
            // occurs.
            return command;
        }
        
        #region IDbToBusinessEntityNameMapper Members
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
                // Unlike the other cases, this is not just a capitalized first letter: jsonData
                // becomes JSONData.
                case "jsonData":
                    return "JSONData";
                default:
                    // Any other name throws ArgumentException with dbParameter as the parameter
                    // name. In HandleSqlException, this exception is thrown in place of the
                    // validation exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
