using System;

using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;

using System.Data.SqlClient;

using System.Runtime.Versioning;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the DAL Repository for WorkType Entity.
    /// </summary>
    public sealed class WorkTypeRepository : Repository<WorkType>
    {
        #region Constructors

        /// <summary>
        /// initializes a new instance of the WorkTypeRepository class
        /// </summary>
        /// <param name="databaseName">The name of the database to connect to.</param>
        public WorkTypeRepository(string databaseName)
            : base(databaseName)
        {
        }

        #endregion

        #region Public Methods


         /// <summary>
         /// Retrieve all records in a table
         /// </summary>
         public List<WorkType> GetAllFromWorkType()
        {
            // The factory is created outside the try block so that the catch handler can use it as
            // the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWorkTypeSelectionFactory();
            try
            {
               NullableIdentity NullableKeyParameter = new NullableIdentity();
               // NullableIdentity carries no value, because the select-all procedure takes no
               // parameters.
               return Find(selectionFactory, new GetAllFromWorkTypeFactory(), NullableKeyParameter, null);
            }
            catch (SqlException ex)
            {
               // HandleSqlException always throws, so the return statement below it only satisfies
               // the compiler.
               HandleSqlException(ex, selectionFactory);
            }
            // Default return value
            return new List<WorkType>();
        }

         /// <summary>
         /// Retrieve a record from the WorkType table based on WorkTypeID.
         /// </summary>
         public WorkType GetWorkTypeByWorkTypeID(int WorkTypeIDField)
        {
            ISelectionFactory<int>selectionFactory = new GetWorkTypeByWorkTypeIDSelectionFactory();
            try
            {
               // The factory passed to HandleSqlException maps parameter names for this lookup
               // only.
               return FindOne(selectionFactory, new GetWorkTypeByWorkTypeIDFactory(), WorkTypeIDField, null);
            }
            catch (SqlException ex)
            {
               // Always throws, so an empty WorkType is never actually returned after an error.
               HandleSqlException(ex, selectionFactory);
            }

            // Default return value
            return new WorkType();
        }

         /// <summary>
         /// Retrieve records from the WorkType table based on the GetSearch criteria
         /// </summary>
         public List<WorkType> GetWorkTypeSearch(int? workTypeID, string workTypeName, string workTypeDescription, int? flags, short? divisionID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetWorkTypeSearchIdentity> selectionFactory = new GetWorkTypeSearchSelectionFactory();
            try
            {
               GetWorkTypeSearchIdentity getWorkTypeSearchIdentity = new GetWorkTypeSearchIdentity(workTypeID, workTypeName, workTypeDescription, flags, divisionID, currentPage, pageSize, sortBy);
               // Each row is built by GetWorkTypeSearchFactory, so RCount is filled on every
               // returned item.
               return Find(selectionFactory, new GetWorkTypeSearchFactory(), getWorkTypeSearchIdentity, null);
            }
            catch (SqlException ex)
            {
               // Turns the SqlException into one of the repository exceptions. This call never
               // returns.
               HandleSqlException(ex, selectionFactory);
            }
            // Default return value
            return new List<WorkType>();
        }

         /// <summary>
         /// Insert a record into the WorkType table
         /// </summary>
         /// <param name="workType">The WorkType Entity Object that is to be inserted</param>
        public void Add(WorkType workType)
        {
            WorkTypeInsertFactory insertFactory = new WorkTypeInsertFactory();
            try
            {
               // The base class Add is expected to execute the command and then call SetNewID, so
               // after success workType.WorkTypeID holds the new key.
               Add(insertFactory, workType, null);
            }
            catch (SqlException ex)
            {
               HandleSqlException(ex, insertFactory);
            }
        }

         /// <summary>
         /// Delete a record from the WorkType table for the specified primary key.
         /// </summary>
         /// <param name="WorkTypeID">The primary key of the record to be deleted.</param>
        public void Remove(int WorkTypeID)
        {
            IDeleteFactory<int>deleteFactory = new WorkTypeDeleteFactory();
            try
            {
               // A validation error from DeleteWorkType is mapped with the delete factory, which
               // knows only WorkTypeID.
               Remove(deleteFactory, WorkTypeID, null);
            }
            catch (SqlException ex)
            {
               HandleSqlException(ex, deleteFactory);
            }
        }

         /// <summary>
         /// Update an existing record in the WorkType table.
         /// </summary>
         /// <param name="workType">The existing WorkType Entity Object to update.</param>
        public void Save(WorkType workType)
        {
            WorkTypeUpdateFactory updateFactory = new WorkTypeUpdateFactory();
            try
            {
               // A concurrency violation raised by UpdateWorkType with State 2 comes out as a
               // ConcurrencyViolationException.
               Save(updateFactory, workType, null);
            }
            catch (SqlException ex)
            {
               HandleSqlException(ex, updateFactory);
            }
        }
        
        #endregion

        #region Private Methods

        /// <summary>
        /// Processes the SqlException that is thrown if there is a failure reported from the stored procedure.
        /// </summary>
        /// <param name="ex">The SqlException that was thrown.</param>
        /// <param name="mapper">The IDbToBusinessEntityNameMapper that was used to build the db command</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // The stored procedures are inspecting @@ERROR then calling RAISERROR if an error was encountered by the execution of
            // the SQL. RAISERROR creates the initial SqlException thrown here and supplies values for the Number and the
            // State properties of that exception. Thus we can use these values to determine the type of error.
            //
            // For example, if the Number is 50000 then we are dealing with errors explicity raised by the sprocs with RAISERROR.
            // We can use the State value to distinguish between data validation and concurrency violation errors. All other
            // error numbers indicate that we are dealing with a non-specific failure of the sproc.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Any other state under number 50000 falls through to RepositoryFailureException.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message is expected as "parameter:text". A message without a colon
                        // makes messageTokens[1] throw an IndexOutOfRangeException. Extra colons
                        // cut the text short, so "name:bad:value" gives the text "bad".
                        string[] messageTokens = ex.Errors[0].Message.Split(new Char[]{':'});
                        // A parameter name the mapper does not know makes it throw an
                        // ArgumentException, and that exception replaces the validation error.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageTokens[0]), messageTokens[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // For all other SqlErrors then we are dealing with data access problems in general, thus the reason that
            // this error is raised. The InnerException should be the originating SqlException so the original error
            // information can be easily inspected.
            throw new RepositoryFailureException(ex);
        }
        
        #endregion
    }
}
