/*
 * Provides read and write operations for job tracking workflow dependencies on top of the generic
 * Repository base. Each public method creates a factory that builds the command, and for reads
 * also a row factory, then calls the base Find, FindOne, Add, Remove or Save. A SqlException from
 * any of these calls goes to HandleSqlException. That method rethrows it as a validation,
 * concurrency or general repository exception, and uses the factory as the mapper from procedure
 * parameter names to property names.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobTrackingWorkflowDependencyRepository : Repository<JobTrackingWorkflowDependency>
    {
        public JobTrackingWorkflowDependencyRepository(string databaseName) : base(databaseName)
        {
        }

        public List<JobTrackingWorkflowDependency> GetAllFromJobTrackingWorkflowDependency()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobTrackingWorkflowDependencySelectionFactory();

            try
            {
                // The all-rows procedure takes no arguments, so an empty NullableIdentity is
                // passed only to satisfy the selection factory's type.
                var nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromJobTrackingWorkflowDependencyFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<JobTrackingWorkflowDependency>();
        }
        public JobTrackingWorkflowDependency GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyID(long JobTrackingWorkflowDependencyIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory, new GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyIDFactory(), JobTrackingWorkflowDependencyIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new JobTrackingWorkflowDependency();
        }

        public List<JobTrackingWorkflowDependency> GetJobTrackingWorkflowDependencySearch(long? jobTrackingWorkflowDependencyID, long? jobTrackingWorkflowID, int? statusID, string belongsTo, string recordID, string description, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetJobTrackingWorkflowDependencySearchIdentity> selectionFactory = new GetJobTrackingWorkflowDependencySearchSelectionFactory();

            try
            {
                // The arguments are forwarded in the same order to the identity, whose properties
                // become the procedure's parameters; null arguments are passed on as null.
                var jobTrackingWorkflowDependencySearchIdentity = new GetJobTrackingWorkflowDependencySearchIdentity(jobTrackingWorkflowDependencyID, jobTrackingWorkflowID, statusID, belongsTo, recordID, description, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetJobTrackingWorkflowDependencySearchFactory(), jobTrackingWorkflowDependencySearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<JobTrackingWorkflowDependency>();
        }

        public List<JobTrackingWorkflowDependency> GetManyJobTrackingWorkflowDependenciesByField(string xmlFields, string searchField, string extraParameter = "")
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // The shared GetManyByIDSSearchIdentity receives the procedure name
                // GetManyJobTrackingWorkflowDependenciesByField together with the caller's XML,
                // search field and extra parameter, which defaults to an empty string.
                var getManyJobTrackingWorkflowDependenciesByFieldIdentity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyJobTrackingWorkflowDependenciesByField", extraParameter);
                // Rows are built with the search row factory, so this procedure's result must
                // include RCount and the other eight columns that factory reads.
                return Find(selectionFactory, new GetJobTrackingWorkflowDependencySearchFactory(), getManyJobTrackingWorkflowDependenciesByFieldIdentity);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<JobTrackingWorkflowDependency>();
         }

        public void Add(JobTrackingWorkflowDependency jobTrackingWorkflowDependency)
        {
            JobTrackingWorkflowDependencyInsertFactory factory = new JobTrackingWorkflowDependencyInsertFactory();

            try
            {
                // Calls the base Add with the insert factory, which also provides SetNewID for
                // copying the generated ID back onto this entity.
                Add(factory, jobTrackingWorkflowDependency);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

        }

        public void Remove(long JobTrackingWorkflowDependencyID)
        {
            IDeleteFactory<long> factory = new JobTrackingWorkflowDependencyDeleteFactory();

            try
            {
                Remove(factory, JobTrackingWorkflowDependencyID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(JobTrackingWorkflowDependency jobTrackingWorkflowDependency)
        {
            JobTrackingWorkflowDependencyUpdateFactory factory = new JobTrackingWorkflowDependencyUpdateFactory();

            try
            {
                Save(factory, jobTrackingWorkflowDependency);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public List<JobTrackingWorkflowDependency> ProcessManyJobTrackingWorkflowDependencyXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyJobTrackingWorkflowDependencyXMLSelectionFactory();

            try
            {
                // The XML string goes to the procedure as its single parameter, and rows come back
                // with ActionRequired as well as the dependency columns.
                return Find(selectionFactory, new ProcessManyJobTrackingWorkflowDependencyXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<JobTrackingWorkflowDependency>();
        }


        /// <summary>
        /// Every path ends by throwing. A user-raised error with a known state becomes a specific
        /// exception, and every other error is wrapped in RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on colons. The first part is taken as
                        // a parameter name for the mapper, and the second part as the message
                        // text. Example: with the insert or update factory as mapper, the message
                        // statusID:Invalid status gives property StatusID and text Invalid status.
                        string[] message = ex.Errors[0].Message.Split(':');

                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency error keeps the server's message and passes the original
                        // exception as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);

                }
            }
            // Reached for other error numbers, and for user-raised errors whose state matches
            // neither case.
            throw new RepositoryFailureException(ex);
        }
    }
}
