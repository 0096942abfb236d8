using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for report template details. Each public method wraps the generic base call and
    /// turns a SqlException into a repository exception through HandleSqlException.
    /// </summary>
    public sealed class ReportingTemplateDetailRepository : Repository<ReportingTemplateDetail>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportingTemplateDetailRepository"/> class with an 
        /// a reporst data source.
        /// </summary>
        public ReportingTemplateDetailRepository(string databaseName): base(databaseName)
        {
        }

        /// <summary>
        /// Gets a complete collection of <see cref="ReportingTemplateDetail"/> entites from reports.
        /// </summary>
        /// <returns>A collection of <see cref="ReportingTemplateDetail"/> entities.</returns>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">Error returning collection of <see cref="ReportingTemplateDetail"/> entitiesby in the repository.</exception>        
        public List<ReportingTemplateDetail> GetAllFromReportingTemplateDetail()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromReportingTemplateDetailSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromReportingTemplateDetailFactory(), nullableIdentity);
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // Reached only if HandleSqlException returns. Because it always throws, a database
            // error never yields this empty list.
            return new List<ReportingTemplateDetail>();
        }

        /// <summary>
        /// Gets a collection of <see cref="ReportingTemplateDetail"/> entites from reports.
        /// </summary>
        /// <returns>A collection of <see cref="ReportingTemplateDetail"/> entities.</returns>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">Error sample a collection of <see cref="ReportingTemplateDetail"/> entitiesby in the repository.</exception>        
        public ReportingTemplateDetail GetReportingTemplateDetailByReportingTemplateDetailID(int ReportingTemplateDetailIDField)
        {
            ISelectionFactory<Int32> selectionFactory = new GetReportingTemplateDetailByReportingTemplateDetailIDSelectionFactory();

            try
            {
                // FindOne's behaviour when no row matches comes from the base class. The empty
                // entity below is only a fallback after an exception is handled.
                return FindOne<Int32>(selectionFactory, new GetReportingTemplateDetailByReportingTemplateDetailIDFactory(), ReportingTemplateDetailIDField);
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new ReportingTemplateDetail();
        }

        /// <summary>
        /// Gets a collection of <see cref="ReportingTemplateDetail"/> entites from reports.
        /// </summary>
        /// <param name="reportingTemplateDetail">Represents the criteria or sorting that is to be used when retrieving the entities.</param>
        /// <returns>A collection of <see cref="ReportingTemplateDetail"/> entities.</returns>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">Error returning collection of <see cref="ReportingTemplateDetail"/> entities by in the repository.</exception>
        public List<ReportingTemplateDetail> GetReportingTemplateDetailSearch(Int32? reportingTemplateDetailID, Int32? reportingTemplateID, string detailType, Int16? sequence, string belongsTo, string recordID, string value1, string value2, Int32? flags, Int32? currentPage, Int32? pageSize, string sortBy)
        {
            ISelectionFactory<GetReportingTemplateDetailSearchIdentity> selectionFactory = new GetReportingTemplateDetailSearchSelectionFactory();

            try
            {
                GetReportingTemplateDetailSearchIdentity getReportingTemplateDetailSearchIdentity = new GetReportingTemplateDetailSearchIdentity(reportingTemplateDetailID, reportingTemplateID, detailType, sequence, belongsTo, recordID, value1, value2, flags, currentPage, pageSize, sortBy);
                return Find<GetReportingTemplateDetailSearchIdentity>(selectionFactory, new GetReportingTemplateDetailSearchFactory(), getReportingTemplateDetailSearchIdentity);
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ReportingTemplateDetail>();
        }

        /// <summary>
        /// Adds new entities to reports
        /// </summary>
        /// <param name="reportingTemplateDetail">Represents an instance of the <see cref="ReportingTemplateDetail"/> entity that is to added</param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">Error adding the <see cref="ReportingTemplateDetail"/> entity to the repository.</exception>
        public void Add(ReportingTemplateDetail reportingTemplateDetail)
        {
            ReportingTemplateDetailInsertFactory insertFactory = new ReportingTemplateDetailInsertFactory();

            try
            {
                Add(insertFactory, reportingTemplateDetail);
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes entities from the reports.
        /// <param name="ReportingTemplateDetailID">Represents an entity that is to be removed from the reports.</param>
        /// </summary>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">Error removes the entity with Id <paramref name="ReportingTemplateDetailID"/> in the repository.</exception>
        public void Remove(int ReportingTemplateDetailID)
        {
            IDeleteFactory<int> deleteFactory = new ReportingTemplateDetailDeleteFactory();

            try
            {

                Remove(deleteFactory, ReportingTemplateDetailID);
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Removes entities from the reports.
        /// <param name="reportingTemplateID">Represents the template whose entities are to be removed from the reports.</param>
        /// </summary>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">Error removes the entities with template Id <paramref name="reportingTemplateID"/> in the repository.</exception>
        public void DeleteByReportTemplateID(int reportingTemplateID)
        {
            IDeleteFactory<int> deleteFactory = new ReportingTemplateDetailDeleteByReportingTemplateIDFactory();

            try
            {
                Remove(deleteFactory, reportingTemplateID);
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves changes to the existing entities into the reports.
        /// </summary>
        /// <param name="reportingTemplateDetail">Represents an instance of the <see cref="ReportingTemplateDetail"/> entity that is to save.</param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">Error saving the <see cref="ReportingTemplateDetail"/> entity to the repository.</exception>
        public void Save(ReportingTemplateDetail reportingTemplateDetail)
        {
            ReportingTemplateDetailUpdateFactory updateFactory = new ReportingTemplateDetailUpdateFactory();

            try
            {
                Save(updateFactory, reportingTemplateDetail);
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Processes Many of the XML entities into Reporting Template Detail records
        /// </summary>
        /// <param name="itemXML">Represents an XML string of <see cref="ReportingTemplateDetail"/> entities that should be processed into Reporting Template Detail records.</param>
        public List<ReportingTemplateDetail> ProcessManyReportingTemplateDetailXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyReportingTemplateDetailXMLSelectionFactory();

            try
            {
                // Returns the rows the procedure produces after applying the XML, built by
                // ProcessManyReportingTemplateDetailXMLFactory.
                return Find<string>(selectionFactory, new ProcessManyReportingTemplateDetailXMLFactory(), itemXML);
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ReportingTemplateDetail>();
        }

        /// <summary>
        /// Translates a SqlException into a repository exception.
        /// </summary>
        /// <param name="ex"><see cref="System.Data.SqlClient.SqlException"/></param>
        /// <param name="mapper"><see cref="IDbToBusinessEntityNameMapper"/></param>     
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server gives to RAISERROR with message text. State 1
            // means a validation failure formatted as "parameter:message". State 2 means a
            // concurrency conflict. Anything else becomes RepositoryFailureException. For example,
            // "sequence:Out of range" with state 1 gives a validation exception on "Sequence" with
            // the text "Out of range".
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:

                        // Splits on every colon, so message text after a second colon is dropped.
                        // A message with no colon makes errors[1] throw IndexOutOfRangeException.
                        // A parameter name the mapper does not know throws ArgumentException
                        // instead of the validation exception.
                        string[] errors = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:

                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }

    }
}
