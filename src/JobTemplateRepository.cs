/*
 * Exposes job-template queries and changes over a named database. Every public method follows the
 * same shape: create the factory that knows the stored procedure, hand it to the matching base
 * Repository operation, and route any SqlException through HandleSqlException. That helper throws
 * on every path. User-raised SQL errors become validation or concurrency exceptions, with
 * parameter names mapped to property names by the factory that built the command; every other SQL
 * error becomes RepositoryFailureException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Collections.Generic;
    using System.Data.SqlClient;

    using BraveNor.LIMS.DAL.BusinessEntities;

    public sealed class JobTemplateRepository : Repository<JobTemplate>
    {
        public JobTemplateRepository(string databaseName) : base(databaseName)
        {
        }

        public List<JobTemplate> GetAllFromJobTemplate()
        {
            ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromJobTemplateSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return Find<NullableIdentity>(selectFactory, new GetAllFromJobTemplateFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            // Reached only if HandleSqlException returned, which it never does. The compiler still
            // requires a return on this path, as it does for the fallbacks in the other query
            // methods.
            return new List<JobTemplate>();
        }

        public JobTemplate GetJobTemplateByJobTemplateID(int jobTemplateID)
        {
            ISelectionFactory<int> selectFactory = new GetJobTemplateByJobTemplateIDSelectionFactory();

            try
            {
                return FindOne<int>(selectFactory, new GetJobTemplateByJobTemplateIDFactory(), jobTemplateID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            return new JobTemplate();
        }

        public List<JobTemplate> GetJobTemplateSearch(int? jobTemplateID, int? locationID, int? clientID, string jobTemplateName, string jobTemplateDescription, bool? labDefault, bool? active, int? workTypeID, string workTypeIDs, int? flags, int? flagsOperator, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetJobTemplateSearchIdentity> selectFactory = new GetJobTemplateSearchSelectionFactory();

            try
            {
                // The search criteria are packed into an identity in the same order as the
                // method's arguments, and null criteria are passed along unchanged to the
                // selection factory.
                GetJobTemplateSearchIdentity getJobTemplateSearchIdentity = new GetJobTemplateSearchIdentity(jobTemplateID, locationID, clientID, jobTemplateName, jobTemplateDescription, labDefault, active, workTypeID, workTypeIDs, flags, flagsOperator, currentPage, pageSize, sortBy);

                return Find<GetJobTemplateSearchIdentity>(selectFactory, new GetJobTemplateSearchFactory(), getJobTemplateSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            return new List<JobTemplate>();
        }

        public void Add(JobTemplate jobTemplate)
        {
            JobTemplateInsertFactory insertFactory = new JobTemplateInsertFactory();
            
            try
            {
                Add(insertFactory, jobTemplate);
            }
            catch (SqlException ex)
            {
                // The insert factory is passed as the mapper, so a validation error naming, say,
                // cycleSize is reported against CycleSize.
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int jobTemplateID)
        {
            IDeleteFactory<int> deleteFactory = new JobTemplateDeleteFactory();
            
            try
            {
                Remove<int>(deleteFactory, jobTemplateID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(JobTemplate jobTemplate)
        {
            JobTemplateUpdateFactory updateFactory = new JobTemplateUpdateFactory();
            
            try
            {
                Save(updateFactory, jobTemplate);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedures themselves are examined further. Any other
            // error number, and a user-raised error whose State matches neither case, falls
            // through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is read as name:text. For example,
                        // "clientID:Client is required" splits into clientID, mapped to ClientID,
                        // and "Client is required". Only the text between the first and second
                        // colon becomes the message. A message without a colon makes parameter[1]
                        // throw IndexOutOfRangeException, and a name the mapper does not know
                        // throws ArgumentException.
                        string[] parameter = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameter[0]), parameter[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Wraps the SQL message, with the original SqlException kept as the inner
                        // exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
