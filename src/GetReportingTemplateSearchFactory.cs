/*
 * Turns each row returned by the GetReportingTemplateSearch stored procedure into a
 * ReportingTemplate. The rows carry the same template columns as the by-identifier read plus an
 * RCount column, which is copied onto the entity built from that row.
 * GetReportingTemplateSearchSelectionFactory builds the command from a
 * GetReportingTemplateSearchIdentity, and this factory is called once for each row as the caller
 * walks the reader. Each column is found by name, skipped when DBNull and otherwise read with the
 * getter that matches its stored type.
 */
#region Using

using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion
namespace BraveNor.LIMS.DAL.DataAccess
{
    ///-------------------------------------------------------------------------------------------------
    /// Class:			GetReportingTemplateSearchFactory
    /// Description:	This factory constructs reportingTemplate from the values retrieved 
    ///                 from the stored procedure when searching by criteria
    ///-------------------------------------------------------------------------------------------------
    #region GetReportingTemplateSearchFactory

    internal class GetReportingTemplateSearchFactory : IDomainObjectFactory<ReportingTemplate>
    {

        /// <summary>
        /// Works on the current row only and does not advance the reader, so the caller must call
        /// Read first and then call this again for each further row. Every column read below,
        /// including RCount, must be present, or GetOrdinal throws IndexOutOfRangeException.
        /// </summary>
        public ReportingTemplate Construct(System.Data.IDataReader reader)
        {
            // One new entity is made per row, and a DBNull column leaves its property as the new
            // entity initialises it.
            ReportingTemplate reportingTemplate = new ReportingTemplate();

            // RCount is read from every row like any other column, so each entity built from one
            // result set gets its own copy of the value.
            int _RCount = reader.GetOrdinal("RCount");

            // The null check is needed because the typed getters do not return a default for
            // DBNull.
            if (!reader.IsDBNull(_RCount))
            {
                reportingTemplate.RCount = reader.GetInt32(_RCount);
            }

            int _ReportingTemplateID = reader.GetOrdinal("ReportingTemplateID");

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
                // DivisionID uses the 16-bit getter here and TermConditionID below uses the 64-bit
                // one, so the search procedure must return those columns in exactly those types.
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
                // Active is read with GetBoolean, so the column must be a bit value.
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
                // The audit columns CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy come
                // back with the search rows and are copied the same way as the others.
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
                // JSONData is kept as the raw string, and any parsing is left to whoever uses the
                // entity.
                reportingTemplate.JSONData = reader.GetString(_JSONData);
            }

            // The entity may be only partly filled when the search returns nulls for some of its
            // columns.
            return reportingTemplate;
        }
    }

    #endregion
}
