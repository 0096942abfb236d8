/*
 * Exposes query, insert, update and delete operations for WorkflowNodeAnalysisConfiguration on top
 * of the generic Repository base. Each method creates a factory that builds the command, and for
 * reads a second factory turns rows into entities. The method then calls the matching base method,
 * such as Find, FindOne, Add, Remove or Save. Any SqlException goes to HandleSqlException, which
 * uses the same factory as a name mapper and always throws a repository exception. Because of
 * that, the fallback returns written after the catch blocks never run, and they are there only
 * because the compiler cannot see that the handler always throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the WorkflowNodeAnalysisConfiguration Repository.
    /// </summary>
    public sealed class WorkflowNodeAnalysisConfigurationRepository : Repository<WorkflowNodeAnalysisConfiguration>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowNodeAnalysisConfigurationRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Database name.</param>
        public WorkflowNodeAnalysisConfigurationRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Gets All the WorkflowNodeAnalysisConfiguration from WorkflowNodeAnalysisConfiguration.
        /// </summary>
        /// <returns>An List of type WorkflowNodeAnalysisConfiguration.</returns>
        public List<WorkflowNodeAnalysisConfiguration> GetAllFromWorkflowNodeAnalysisConfiguration()
        {
            // The factory is created before the try so that the catch block can still pass it to
            // HandleSqlException as the name mapper.
            var selectionFactory = new GetAllFromWorkflowNodeAnalysisConfigurationSelectionFactory();

            try
            {
                // Find is generic over an identity type; a fresh NullableIdentity fills that
                // argument for a query that takes no criteria.
                var nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromWorkflowNodeAnalysisConfigurationFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // This is reached only if HandleSqlException returned, which it never does, so a
            // database failure surfaces as an exception, not as an empty list.
            return new List<WorkflowNodeAnalysisConfiguration>();
        }

        /// <summary>
        /// Gets WorkflowNodeAnalysisConfiguration information by WorkflowNodeAnalysisConfigurationID.
        /// </summary>
        /// <param name="WorkflowNodeAnalysisConfigurationIDField">workflowNodeAnalysisConfigurationID parameter.</param>
        /// <returns>WorkflowNodeAnalysisConfiguration.</returns>
        public WorkflowNodeAnalysisConfiguration GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationID(int WorkflowNodeAnalysisConfigurationIDField)
        {
            var selectionFactory = new GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationIDSelectionFactory();
            try
            {
                // The integer ID is passed straight to FindOne, and the same entity factory is
                // reused below for the multi-row lookup.
                return FindOne(selectionFactory, new GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationIDFactory(), WorkflowNodeAnalysisConfigurationIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // This new empty entity cannot be returned after a SqlException because the handler
            // always throws.
            return new WorkflowNodeAnalysisConfiguration();
        }

        /// <summary>
        /// Gets all WorkflowNodeAnalysisConfiguration.
        /// </summary>
        /// <param name="workflowNodeAnalysisConfigurationID">workflowNodeAnalysisConfigurationID parameter.</param>
        /// <param name="workflowNodeAnalysisID">workflowNodeAnalysisID parameter.</param>
        /// <param name="configurationName">configurationName parameter.</param>
        /// <param name="flags">flags parameter.</param>
        /// <param name="flagsOperator">flagsOperator parameter.</param>
        /// <param name="locationID">locationID parameter.</param>
        /// <param name="currentPage">currentPage parameter.</param>
        /// <param name="pageSize">pageSize parameter.</param>
        /// <param name="sortBy">sortBy parameter.</param>
        /// <returns>A List of type "WorkflowNodeAnalysisConfiguration".</returns>
        public List<WorkflowNodeAnalysisConfiguration> GetWorkflowNodeAnalysisConfigurationSearch(int? workflowNodeAnalysisConfigurationID, int? workflowNodeAnalysisID, string configurationName, int? flags, int? flagsOperator, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            var selectionFactory = new GetWorkflowNodeAnalysisConfigurationSearchSelectionFactory();

            try
            {
                // The nine search arguments are packed unchanged, in order, into the identity that
                // the selection factory later turns into parameters.
                var identity = new GetWorkflowNodeAnalysisConfigurationSearchIdentity(workflowNodeAnalysisConfigurationID, workflowNodeAnalysisID, configurationName, flags, flagsOperator, locationID, currentPage, pageSize, sortBy);
                return Find<GetWorkflowNodeAnalysisConfigurationSearchIdentity>(selectionFactory, new GetWorkflowNodeAnalysisConfigurationSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<WorkflowNodeAnalysisConfiguration>();
        }

        /// <summary>
        /// To add WorkflowNodeAnalysisConfiguration details.
        /// </summary>
        /// <param name="workflowNodeAnalysisConfiguration">workflowNodeAnalysisConfiguration parameter.</param>
        public void Add(WorkflowNodeAnalysisConfiguration workflowNodeAnalysisConfiguration)
        {
            var insertFactory = new WorkflowNodeAnalysisConfigurationInsertFactory();

            try
            {
                // The base Add runs the insert command built by the factory, and a SQL validation
                // error raised during it is reported against a property name from this same
                // factory.
                Add(insertFactory, workflowNodeAnalysisConfiguration);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// To Delete WorkflowNodeAnalysisConfiguration information by specifying the unique identifier.
        /// </summary>
        /// <param name="WorkflowNodeAnalysisConfigurationID">workflowNodeAnalysisConfigurationID parameter.</param>
        public void Remove(int WorkflowNodeAnalysisConfigurationID)
        {
            IDeleteFactory<int> deleteFactory = new WorkflowNodeAnalysisConfigurationDeleteFactory();

            try
            {
                // The base Remove deletes by the integer ID, and SQL errors are translated with
                // the delete factory as the mapper.
                Remove(deleteFactory, WorkflowNodeAnalysisConfigurationID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// To Update WorkflowNodeAnalysisConfiguration details.
        /// </summary>
        /// <param name="workflowNodeAnalysisConfiguration">workflowNodeAnalysisConfiguration parameter.</param>
        public void Save(WorkflowNodeAnalysisConfiguration workflowNodeAnalysisConfiguration)
        {
            var updateFactory = new WorkflowNodeAnalysisConfigurationUpdateFactory();

            try
            {
                // Save runs the update command, so a validation error raised by the update
                // procedure is mapped through the update factory's parameter names, such as
                // "createdBy" to "CreatedBy".
                Save(updateFactory, workflowNodeAnalysisConfiguration);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Gets many WorkflowNodeAnalysisConfigurations information by WorkflowNodeAnalysisID.
        /// </summary>
        /// <param name="workflowNodeAnalyisIDs">workflowNodeAnalyisIDs parameter.</param>
        /// <returns>WorkflowNodeAnalysisConfiguration.</returns>
        public List<WorkflowNodeAnalysisConfiguration> GetManyWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisID(string workflowNodeAnalyisIDs)
        {
            var selectionFactory = new GetManyWorkFlowNodeAnalysisConfigurationByWorkFlowNodeAnalysisIdsSelectionFactory();
            try
            {
                // The by-ID entity factory maps every row here as well, and the ID string is
                // passed through unparsed, so its format is whatever the selection factory and
                // procedure accept.
                return Find(selectionFactory, new GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationIDFactory(), workflowNodeAnalyisIDs);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<WorkflowNodeAnalysisConfiguration>();
        }

        /// <summary>
        /// Translates a SqlException into a repository exception. Each path ends in a throw, so
        /// this method never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only a user-raised error whose state marks validation is treated as a field error.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError && ex.State == SQLServer.ErrorCodes.ValidationError)
            {
                // Only the first SQL error is read, and its message must contain a colon. For
                // "configurationName:Name is required" the parts are "configurationName" and "Name
                // is required". With more colons, everything after the second one is dropped.
                string[] message = ex.Errors[0].Message.Split(':');
                // The part before the colon goes through the mapper, so a name the mapper does not
                // know raises ArgumentException in place of the validation exception.
                throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
            }
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError && ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
            {
                // A user-raised error in the concurrency state keeps its full message and the
                // original exception as the inner exception.
                throw new ConcurrencyViolationException(ex.Message, ex);
            }
            // Every other SqlException, including user-raised errors in any other state, is
            // wrapped as a repository failure.
            throw new RepositoryFailureException(ex);
        }
    }
}
