/*
 * Gives typed access to ReportingTemplate rows through three reads, an insert, a delete, an update
 * and an XML batch call. Each method hands its factories to the Repository base. Every method
 * creates its factory before the try block, so that if a SqlException occurs the same factory can
 * act as the name mapper for HandleSqlException. HandleSqlException turns the SQL error into a
 * validation, concurrency or general repository exception and throws on every path, so callers
 * never receive the SqlException directly.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ReportingTemplateRepository : Repository<ReportingTemplate>
    {
        /// <summary>
        /// databaseName is passed straight to the Repository base constructor; nothing else is set
        /// up here.
        /// </summary>
        public ReportingTemplateRepository(string databaseName) : base(databaseName)
        {
        }
        
        #region Selection Methods

        /// <summary>
        /// GetAllFromReportingTemplate: This procedure gets all the datas from ReportingTemplate
        /// </summary>
        public List<ReportingTemplate> GetAllFromReportingTemplate()
        {
            var selectionFactory = new GetAllFromReportingTemplateSelectionFactory();
            try
            {
                // NullableIdentity is an empty argument here; it exists only because Find takes a
                // selection value.
                var cloneSelectionSets = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromReportingTemplateFactory(), cloneSelectionSets);
            }
            catch (SqlException ex)
            {
                // HandleSqlException throws on every path, so a SqlException never reaches the
                // empty-list return below. Exceptions of any other type are not caught and pass
                // through unchanged.
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ReportingTemplate>();
        }

        /// <summary>
        /// GetReportingTemplateByReportingTemplateID: This procedure retrieves all the datas based on ReportingTemplateID from the ReportingTemplate table.
        /// </summary>
        public ReportingTemplate GetReportingTemplateByReportingTemplateID(int ReportingTemplateIDField)
        {
            var selectionFactory = new GetReportingTemplateByReportingTemplateIDSelectionFactory();
            try
            {
                // The ID is passed to FindOne as the selection value for the by-ID selection
                // factory.
                return FindOne<int>(selectionFactory, new GetReportingTemplateByReportingTemplateIDFactory(), ReportingTemplateIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new ReportingTemplate();
        }

        /// <summary>
        /// GetReportingTemplateSearch: Retrieve all the datas based on the dynamic options from the ReportingTemplate table
        /// </summary>
        public List<ReportingTemplate> GetReportingTemplateSearch(
            int? reportingTemplateID, 
            string reportTemplateName, 
            string reportTemplateDescription, 
            short? divisionID, 
            int? locationID, 
            int? clientID, 
            int? productID, 
            int? gradeID, 
            int? layoutID, 
            int? languageID, 
            bool? active, 
            string defaultTitle, 
            int? termConditionID, 
            int? accreditationID, 
            int? emailTemplateID, 
            int? flags, 
            int? currentPage, 
            int? pageSize, 
            string sortBy, 
            string multipleLocationIds)
        {
            var selectionFactory = new GetReportingTemplateSearchSelectionFactory();
            try
            {
                // All twenty search arguments, null ones included, are passed in order to the
                // identity's constructor, and the search selection factory receives the resulting
                // object.
                var cloneSelectionSets = new GetReportingTemplateSearchIdentity(
                    reportingTemplateID, 
                    reportTemplateName, 
                    reportTemplateDescription, 
                    divisionID, 
                    locationID, 
                    clientID, 
                    productID, 
                    gradeID, 
                    layoutID, 
                    languageID, 
                    active, 
                    defaultTitle, 
                    termConditionID, 
                    accreditationID, 
                    emailTemplateID, 
                    flags, 
                    currentPage, 
                    pageSize, 
                    sortBy, 
                    multipleLocationIds);
                return Find(selectionFactory, new GetReportingTemplateSearchFactory(), cloneSelectionSets);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ReportingTemplate>();
        }

        #endregion Selection Methods
        #region Persistance Methods

        /// <summary>
        /// Add: This procedure inserts all the datas into the ReportingTemplate table.
        /// </summary>
        public void Add(ReportingTemplate reportingTemplate)
        {
            var insertFactory = new ReportingTemplateInsertFactory();
            try
            {
                // This two-argument call binds to the inherited Add overload, not back to this
                // one-argument method.
                Add(insertFactory, reportingTemplate);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Remove: This procedure deletes a record from the ReportingTemplate table based on the ReportingTemplateID
        /// </summary>
        public void Remove(int ReportingTemplateID)
        {
            var deleteFactory = new ReportingTemplateDeleteFactory();
            try
            {
                // Only the key is passed: the delete factory receives the int ReportingTemplateID,
                // not a whole entity.
                Remove(deleteFactory, ReportingTemplateID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Update: This procedure updates all the datas into the ReportingTemplate table.
        /// </summary>
        public void Save(ReportingTemplate reportingTemplate)
        {
            var updateFactory = new ReportingTemplateUpdateFactory();
            try
            {
                // Calls the inherited two-argument Save. The update factory builds the command
                // from every field of reportingTemplate.
                Save(updateFactory, reportingTemplate);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }			
        #endregion Persistance Methods      

        /// <summary>
        /// ProcessManyReportingTemplateXML: This Procedure updates/insert/delete set of records available in XMLDocument into the ReportingTemplate table. The input contains XMLDocument.
        /// </summary>
        public List<ReportingTemplate> ProcessManyReportingTemplateXML(string itemXML)
        {
            var selectionFactory = new ProcessManyReportingTemplateXMLSelectionFactory();
            try
            {
                // The XML string is passed on as it is; it is neither checked nor parsed here.
                return Find<string>(selectionFactory, new ProcessManyReportingTemplateXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ReportingTemplate>();
        }		
		#region Private Methods

        /// <summary>
        /// Converts a SqlException into a repository exception and never returns normally. mapper
        /// must be the factory whose command failed, so that the column name in a validation
        /// message maps to that factory's property names.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further; any other error number goes straight
            // to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error's State picks the case. A state that matches neither case leaves the
                // switch and also ends in RepositoryFailureException.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The custom error contains the column name, a colon and then the custom error message
                        var messageComponents = ex.Errors[0].Message.Split(':');
                        // For example, the message "reportTemplateName:Name is required" splits
                        // into two parts, and the update factory maps the first part to
                        // ReportTemplateName. A message with no colon gives only one part, so
                        // index 1 throws IndexOutOfRangeException. Text after a second colon is
                        // dropped. If the mapper rejects the name, its ArgumentException is thrown
                        // in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageComponents[0]), messageComponents[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Uses the whole SqlException message rather than a split one, and keeps
                        // ex as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for every other error number or state, and wraps ex unchanged.
            throw new RepositoryFailureException(ex);
        }
		#endregion Private Methods
    }	
}
