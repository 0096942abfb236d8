/*
 * Offers ProcessStepType list, search, lookup by ID, insert, update and delete. Each public method
 * pairs a base Repository helper with the factory that builds its stored-procedure command, plus a
 * row factory for reads. Each method catches only SqlException and passes the factory it was using
 * to HandleSqlException as the name mapper, so database errors can be reported against entity
 * properties. HandleSqlException throws on every path, so the empty list or blank entity after
 * each catch is never returned at run time and only satisfies C#'s rule that each path return a
 * value.
 */
using System.Collections.Generic;
using System.Data.SqlClient;


using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business Repository

    /// <summary>
    /// Provides services to the client to get ProcessStepType related data.
    /// </summary>
    public sealed class ProcessStepTypeRepository : Repository<ProcessStepType>
    {
        private string databaseName = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessStepTypeRepository"/> class.
        /// </summary>
        /// <param name="databaseName">The database configuration string.</param>
        public ProcessStepTypeRepository(string databaseName) : base(databaseName) 
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets all existing ProcessStepType business entities.
        /// </summary>
        /// <returns>List of ProcessStepType existing business entities.</returns>
        public List<ProcessStepType> GetAllFromProcessStepType()
        {
            // Declared outside the try so the catch can pass the same factory to
            // HandleSqlException as its name mapper.
            ISelectionFactory<NullableIdentity> 
                selectionFactory = new GetAllFromProcessStepTypeSelectionFactory();
        
            try
            {
                // The all-rows procedure takes no parameters and its selection factory ignores the
                // identity. An empty NullableIdentity just fills the argument Find requires.
                NullableIdentity nullableIdentity = new NullableIdentity();

                return Find(
                     selectionFactory,
                     new GetAllFromProcessStepTypeFactory(),
                     nullableIdentity);
            }
            catch (SqlException ex)
            {
                // This call always throws, so the return below is never reached from here.
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ProcessStepType>();
        }
        /// <summary>
        /// Gets the ProcessStepType business entity with the given ID.
        /// </summary>
        /// <returns>The ProcessStepType business entity.</returns>
        public ProcessStepType GetProcessStepTypeByProcessStepTypeID(int processStepTypeID)
        {
            ISelectionFactory<int> 
                selectionFactory = new GetProcessStepTypeByProcessStepTypeIDSelectionFactory();
        
            try
            {
                // FindOne builds the by-ID command and maps the row with the ProcessStepType
                // factory. What it does when no row or several rows come back is decided in the
                // base Repository.
                return FindOne(
                     selectionFactory,
                     new GetProcessStepTypeByProcessStepTypeIDFactory(),
                     processStepTypeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new ProcessStepType();
        }
        /// <summary>
        /// Inserts a new ProcessStepType business entity.
        /// </summary>
        /// <param name="processStepType">The ProcessStepType business entity to insert.</param>
        public void Add(ProcessStepType processStepType)
        {
            var insertFactory = new ProcessStepTypeInsertFactory();

            try
            {
                // The two-argument call goes to the base Repository Add rather than this
                // one-argument method. ProcessStepTypeInsertFactory declares ProcessStepTypeID as
                // an output parameter and provides SetNewID to copy it onto the entity.
                Add(
                    insertFactory,
                    processStepType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        /// <summary>
        /// Removes an existing ProcessStepType business entity.
        /// </summary>
        /// <param name="processStepTypeID">The ProcessStepTypeID of the ProcessStepType business entity to remove.</param>
        public void Remove(int processStepTypeID)
        {
            IDeleteFactory<int> deleteFactory = new ProcessStepTypeDeleteFactory();

            try
            {
                // The two-argument generic call binds to the base Remove, with int matching the
                // delete factory's key type.
                Remove<int>(
                    deleteFactory,
                    processStepTypeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        /// <summary>
        /// Saves an existing ProcessStepType business entity.
        /// </summary>
        /// <param name="processStepType">The ProcessStepType business entity to save.</param>
        public void Save(ProcessStepType processStepType)
        {
            ProcessStepTypeUpdateFactory updateFactory = new ProcessStepTypeUpdateFactory();

            try
            {
                // Two arguments select the base Repository Save, not this method. The update
                // factory sends ProcessStepTypeID as an input to pick the row.
                Save(
                    updateFactory,
                    processStepType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        /// <summary>
        /// Searches ProcessStepType business entities.
        /// </summary>
        /// <returns>List of matching ProcessStepType business entities.</returns>
        public List<ProcessStepType> GetProcessStepTypeSearch(int? location, int? processStepTypeID, string processStepTypeName, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetProcessStepTypeSearchIdentity> 
                selectionFactory = new GetProcessStepTypeSearchSelectionFactory();
        
            try
            {
                // Arguments fill the identity in order: location becomes LocationID, followed by
                // processStepTypeID, processStepTypeName, currentPage, pageSize and sortBy.
                GetProcessStepTypeSearchIdentity processStepTypeSearchIdentity = 
                    new GetProcessStepTypeSearchIdentity(location, processStepTypeID, processStepTypeName, currentPage, pageSize, sortBy);

                // Search rows are mapped with GetAllFromProcessStepTypeFactory, the row factory of
                // the unfiltered list, so the search procedure must return all eight columns that
                // factory reads.
                return Find(
                     selectionFactory,
                     new GetAllFromProcessStepTypeFactory(),
                     processStepTypeSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ProcessStepType>();
        }
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedure itself are sorted by State. Any other SQL error
            // number goes straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // The first error's message is split on every colon into name and
                            // text. For example, 'processStepTypeName:must not be empty' yields
                            // property ProcessStepTypeName and text 'must not be empty'; only the
                            // piece between the first and second colon becomes the text.
                            string[] exceptionParts =
                                ex.Errors[0].Message.Split(':');
                            throw new RepositoryValidationException
                                                     (mapper.MapDbParameterToBusinessEntityProperty(exceptionParts[0]),
                                                      exceptionParts[1],
                                                      ex);
                        }
                    // A concurrency state keeps the server message and wraps the original
                    // exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                }
            }
            // Reached for other error numbers and for user-raised errors whose State matches
            // neither case.
            throw new RepositoryFailureException(ex);
        }
    }

    #endregion
}
