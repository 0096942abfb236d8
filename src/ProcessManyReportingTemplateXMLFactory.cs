/*
 * Turns each row returned by the ProcessManyReportingTemplateXML stored procedure into a
 * ReportingTemplate. ProcessManyReportingTemplateXMLSelectionFactory passes the procedure one XML
 * string, and the resulting rows are mapped here one at a time. Besides the template columns, each
 * row carries an ActionRequired string. JSONData is not read, so entities from this path leave
 * JSONData as a new instance initialises it.
 */
#region Using Directives
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///-------------------------------------------------------------------------------------------------
    /// Class:			ProcessManyReportingTemplateXMLFactory
    /// Description:	This factory will construct reportingTemplate from the values retrieved 
    ///                 from the stored procedure when Processed by parameter(s)
    ///-------------------------------------------------------------------------------------------------

    #region ProcessManyReportingTemplateXMLFactory

    internal class ProcessManyReportingTemplateXMLFactory : IDomainObjectFactory<ReportingTemplate>
    {
        /// <summary>
        /// Reads the current row only and never calls Read, so the caller must position the reader
        /// before each call. Every column named below, including ActionRequired, must be in the
        /// result set, or GetOrdinal throws IndexOutOfRangeException. A JSONData column, if the
        /// procedure returns one, is ignored because it is never looked up.
        /// </summary>
        public ReportingTemplate Construct(System.Data.IDataReader reader)
        {
            // A separate entity is built for each row, so entities from one batch do not share
            // state.
            ReportingTemplate reportingTemplate = new ReportingTemplate();

            // Ordinals are looked up by name on each call, which repeats the lookup for every row
            // of the batch but makes the mapping independent of column order.
            int _ReportingTemplateID = reader.GetOrdinal("ReportingTemplateID");

            // The typed getters do not return null for DBNull, so each column is tested first and
            // skipped when null.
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
                // DivisionID is read with the 16-bit getter, so the column must be a small
                // integer.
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
                // TermConditionID is read as a 64-bit integer, unlike the other identifiers.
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

            int _ActionRequired = reader.GetOrdinal("ActionRequired");

            if (!reader.IsDBNull(_ActionRequired))
            {
                // ActionRequired is copied as a plain string. The by-identifier and search readers
                // do not read this column.
                reportingTemplate.ActionRequired = reader.GetString(_ActionRequired);
            }

            int _SignatureLabel = reader.GetOrdinal("SignatureLabel");

            if (!reader.IsDBNull(_SignatureLabel))
            {
                // SignatureLabel is the last column read, so no JSONData value reaches the entity
                // on this path.
                reportingTemplate.SignatureLabel = reader.GetString(_SignatureLabel);
            }

            // The entity may be partly filled when the procedure returns nulls.
            return reportingTemplate;
        }
    }

    #endregion

}
