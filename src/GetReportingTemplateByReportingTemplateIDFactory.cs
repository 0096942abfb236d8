/*
 * Turns one row of a data reader into a ReportingTemplate, reading the columns that the
 * GetReportingTemplateByReportingTemplateID stored procedure returns.
 * GetReportingTemplateByReportingTemplateIDSelectionFactory builds the command that produces the
 * reader, and this factory is then called once for each row the caller has positioned the reader
 * on. Each column is looked up by name, checked for DBNull and copied with the typed getter that
 * matches its stored type. A null column leaves the entity's property as the new ReportingTemplate
 * initialises it.
 */
#region Using Directives
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///-------------------------------------------------------------------------------------------------
    /// Class:			GetReportingTemplateByReportingTemplateIDFactory
    /// Description:	This factory will construct reportingTemplate from the values retrieved 
    ///                 from the stored procedure when selected by parameter(s)
    ///-------------------------------------------------------------------------------------------------

    #region GetReportingTemplateByReportingTemplateIDFactory

    internal sealed class GetReportingTemplateByReportingTemplateIDFactory : IDomainObjectFactory<ReportingTemplate>
    {
        /// <summary>
        /// Reads only the reader's current row and never calls Read itself, so the caller must
        /// already have advanced the reader onto a row. Every column named below must be in the
        /// result set, because GetOrdinal throws IndexOutOfRangeException for a name it cannot
        /// find.
        /// </summary>
        public ReportingTemplate Construct(System.Data.IDataReader reader)
        {
            // A fresh entity is made on every call, so rows never share state; any property whose
            // column is DBNull keeps its initial value.
            ReportingTemplate reportingTemplate = new ReportingTemplate();

            // The ordinal is resolved by name on every call, so the mapping does not depend on the
            // order in which the procedure returns its columns.
            int _ReportingTemplateID = reader.GetOrdinal("ReportingTemplateID");

            // The DBNull test comes first because the typed getters do not return null for a null
            // column, so reading it directly would fail instead of leaving the property unset.
            if (!reader.IsDBNull(_ReportingTemplateID))
            {
                reportingTemplate.ReportingTemplateID = reader.GetInt32(_ReportingTemplateID);
            }

            int _ReportTemplateName = reader.GetOrdinal("ReportTemplateName");

            if (!reader.IsDBNull(_ReportTemplateName))
            {
                reportingTemplate.ReportTemplateName = reader.GetString(_ReportTemplateName);
            }

            int _ReportTemplateDescription = reader.GetOrdinal("ReportTemplateDescription");

            if (!reader.IsDBNull(_ReportTemplateDescription))
            {
                reportingTemplate.ReportTemplateDescription = reader.GetString(_ReportTemplateDescription);
            }

            int _DivisionID = reader.GetOrdinal("DivisionID");

            if (!reader.IsDBNull(_DivisionID))
            {
                // DivisionID is read with the 16-bit getter, so the procedure must return this
                // column as a small integer.
                reportingTemplate.DivisionID = reader.GetInt16(_DivisionID);
            }

            int _LocationID = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(_LocationID))
            {
                reportingTemplate.LocationID = reader.GetInt32(_LocationID);
            }

            int _ClientID = reader.GetOrdinal("ClientID");

            if (!reader.IsDBNull(_ClientID))
            {
                reportingTemplate.ClientID = reader.GetInt32(_ClientID);
            }

            int _ProductID = reader.GetOrdinal("ProductID");

            if (!reader.IsDBNull(_ProductID))
            {
                reportingTemplate.ProductID = reader.GetInt32(_ProductID);
            }

            int _GradeID = reader.GetOrdinal("GradeID");

            if (!reader.IsDBNull(_GradeID))
            {
                reportingTemplate.GradeID = reader.GetInt32(_GradeID);
            }

            int _LayoutID = reader.GetOrdinal("LayoutID");

            if (!reader.IsDBNull(_LayoutID))
            {
                reportingTemplate.LayoutID = reader.GetInt32(_LayoutID);
            }

            int _LanguageID = reader.GetOrdinal("LanguageID");

            if (!reader.IsDBNull(_LanguageID))
            {
                reportingTemplate.LanguageID = reader.GetInt32(_LanguageID);
            }

            int _Active = reader.GetOrdinal("Active");

            if (!reader.IsDBNull(_Active))
            {
                // Active is read with GetBoolean, so the column must hold a bit value.
                reportingTemplate.Active = reader.GetBoolean(_Active);
            }

            int _DefaultTitle = reader.GetOrdinal("DefaultTitle");

            if (!reader.IsDBNull(_DefaultTitle))
            {
                reportingTemplate.DefaultTitle = reader.GetString(_DefaultTitle);
            }

            int _TermConditionID = reader.GetOrdinal("TermConditionID");

            if (!reader.IsDBNull(_TermConditionID))
            {
                // TermConditionID is read as a 64-bit integer, unlike the other identifiers, so
                // its column must hold a big integer.
                reportingTemplate.TermConditionID = reader.GetInt64(_TermConditionID);
            }

            int _AccreditationID = reader.GetOrdinal("AccreditationID");

            if (!reader.IsDBNull(_AccreditationID))
            {
                reportingTemplate.AccreditationID = reader.GetInt32(_AccreditationID);
            }

            int _EmailTemplateID = reader.GetOrdinal("EmailTemplateID");

            if (!reader.IsDBNull(_EmailTemplateID))
            {
                reportingTemplate.EmailTemplateID = reader.GetInt32(_EmailTemplateID);
            }

            int _Flags = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(_Flags))
            {
                reportingTemplate.Flags = reader.GetInt32(_Flags);
            }

            int _CreatedOn = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(_CreatedOn))
            {
                // CreatedOn and LastUpdatedOn are read as DateTime values and are left unset when
                // the column is null.
                reportingTemplate.CreatedOn = reader.GetDateTime(_CreatedOn);
            }

            int _CreatedBy = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(_CreatedBy))
            {
                reportingTemplate.CreatedBy = reader.GetString(_CreatedBy);
            }

            int _LastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(_LastUpdatedOn))
            {
                reportingTemplate.LastUpdatedOn = reader.GetDateTime(_LastUpdatedOn);
            }

            int _LastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(_LastUpdatedBy))
            {
                reportingTemplate.LastUpdatedBy = reader.GetString(_LastUpdatedBy);
            }

            int _SignatureLabel = reader.GetOrdinal("SignatureLabel");

            if (!reader.IsDBNull(_SignatureLabel))
            {
                reportingTemplate.SignatureLabel = reader.GetString(_SignatureLabel);
            }

            int _JSONData = reader.GetOrdinal("JSONData");

            if (!reader.IsDBNull(_JSONData))
            {
                // JSONData is copied as the raw string from the column, and no parsing happens
                // here.
                reportingTemplate.JSONData = reader.GetString(_JSONData);
            }

            // The returned entity may be only partly filled when some columns are null, so callers
            // should not assume that every property was set.
            return reportingTemplate;
        }
    }

    #endregion

}
