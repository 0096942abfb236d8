/*
 * Exposes JobFieldTemplate reads and writes through the generic Repository base: get all, get by
 * ID, a paged search, add, remove and save. Each method creates the matching factory, hands it and
 * its argument to the base class, and catches only SqlException. HandleSqlException turns that
 * exception into a RepositoryValidationException, ConcurrencyViolationException or
 * RepositoryFailureException. It uses the same factory to map stored-procedure parameter names to
 * property names.
 */
#region

using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// .NET class that is used to invoke the stored procedures associated with the JobFieldTemplate business entity.
    /// </summary>
    public sealed class JobFieldTemplateRepository : Repository<JobFieldTemplate>
    {
        #region Constructors
        /// <summary>
        /// The database name goes unchanged to the Repository base; this class keeps no fields of
        /// its own.
        /// </summary>
        public JobFieldTemplateRepository(string databaseName)
            : base(databaseName)
        { }
        #endregion

        #region GetAllFromJobFieldTemplate
        public List<JobFieldTemplate> GetAllFromJobFieldTemplate()
        {
            // The factory is declared outside the try block so the catch clause can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity>
                selectionFactory = new GetAllFromJobFieldTemplateSelectionFactory();

            try
            {
                NullableIdentity queryObject = new NullableIdentity();

                return Find(selectionFactory, new GetAllFromJobFieldTemplateFactory(), queryObject);
            }
            catch (SqlException exc)
            {
                // HandleSqlException always throws, so control never leaves this catch normally.
                // Exception types other than SqlException pass through uncaught.
                HandleSqlException(exc, selectionFactory);
            }
            // C# requires every path to return a value and cannot see that HandleSqlException
            // always throws. At run time this line is never reached.
            return new List<JobFieldTemplate>();
        }
        #endregion

        #region GetJobFieldTemplateByJobFieldTemplateID
        public JobFieldTemplate GetJobFieldTemplateByJobFieldTemplateID(int jobFieldTemplateIDField)
        {
            ISelectionFactory<Int32>
                selectionFactory = new GetJobFieldTemplateByJobFieldTemplateIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory
                    , new GetJobFieldTemplateByJobFieldTemplateIDFactory()
                    , jobFieldTemplateIDField);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, selectionFactory);
            }
            // Never reached either. When no row matches, the caller gets whatever FindOne returns,
            // not this empty object.
            return new JobFieldTemplate();
        }
        #endregion

        #region GetJobFieldTemplateSearch
        /// <summary>
        /// All filters and paging values are nullable and go unchanged into the query object. How a
        /// null is treated is left to the selection factory and the stored procedure.
        /// </summary>
        public List<JobFieldTemplate> GetJobFieldTemplateSearch(int? jobFieldTemplateID
            , int? locationID
            , string jobFieldTemplateName
            , string jobFieldTemplateDescription
            , string target
            , bool? labDefault
            , bool? active
            , int? currentPage
            , int? pageSize
            , string sortBy)
        {
            ISelectionFactory<GetJobFieldTemplateSearchIdentity>
                selectionFactory = new GetJobFieldTemplateSearchSelectionFactory();

            try
            {
                GetJobFieldTemplateSearchIdentity queryObject = new GetJobFieldTemplateSearchIdentity(jobFieldTemplateID
                    , locationID
                    , jobFieldTemplateName
                    , jobFieldTemplateDescription
                    , target
                    , labDefault
                    , active
                    , currentPage
                    , pageSize
                    , sortBy);

                return Find(selectionFactory, new GetJobFieldTemplateSearchFactory(), queryObject);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, selectionFactory);
            }
            return new List<JobFieldTemplate>();
        }
        #endregion

        #region Add
        /// <summary>
        /// Adds the specified JobFieldTemplate to the database.
        /// </summary>
        /// <param name="jobFieldTemplate">The jobFieldTemplate to add.</param>
        /// <exception cref="RepositoryValidationException">If any arguments are invalid in such a way that the database
        /// is not updated as a result.</exception>
        /// <exception cref="RepositoryException">If any database failure occurs.</exception>
        public void Add(JobFieldTemplate jobFieldTemplate)
        {
            // The insert factory doubles as the name mapper, so an insert validation error is
            // reported against a JobFieldTemplate property name.
            JobFieldTemplateInsertFactory factory = new JobFieldTemplateInsertFactory();

            try
            {
                Add(factory, jobFieldTemplate);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, factory);
            }
        }
        #endregion

        #region Remove
        /// <summary>
        /// Removes the JobFieldTemplate with the matching ID from the database.
        /// </summary>
        /// <param name="jobFieldTemplateID">The ID of the jobFieldTemplate to remove.</param>
        /// <exception cref="RepositoryException">If any database failure occurs.</exception>
        public void Remove(int jobFieldTemplateID)
        {
            IDeleteFactory<int>
                factory = new JobFieldTemplateDeleteFactory();

            try
            {
                Remove(factory, jobFieldTemplateID);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, factory);
            }
        }
        #endregion

        #region Save
        public void Save(JobFieldTemplate jobFieldTemplate)
        {
            JobFieldTemplateUpdateFactory factory = new JobFieldTemplateUpdateFactory();

            try
            {
                Save(factory, jobFieldTemplate);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, factory);
            }
        }
        #endregion

        #region HandleSqlException
        /// <summary>
        /// Every path ends in a throw. Validation and concurrency errors get their own exception
        /// types; any other SQL error becomes a RepositoryFailureException wrapping the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors carrying the user-raised error number are examined further; State then
            // tells which kind of error the procedure signalled.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // Only the first error is read, and its message must contain a colon.
                            // The text before the colon is mapped to a property name and the text
                            // after it is passed on; anything after a second colon is dropped.
                            // With the update factory, jobFieldTemplateName:required gives
                            // JobFieldTemplateName and required. An unmapped name makes the mapper
                            // throw ArgumentException instead.
                            string exceptionErrors = ex.Errors[0].Message;
                            string[] s = exceptionErrors.Split(':');
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(s[0]),
                                                                s[1],
                                                                ex);
                        }

                    // The server's message is kept and the original exception is wrapped.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }

                    default:
                        break;
                }
            }
            throw new RepositoryFailureException(ex);

        }
        #endregion
    }
}
