namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Provides access to <see cref="JobWorksheetMessage"/> objects stored in the SQL Server database.
    /// </summary>
    public sealed class JobWorksheetMessageRepository : Repository<JobWorksheetMessage>
    {
		
        #region Contructors
        /// <summary>
		/// Initializes a new instance of the <see cref="JobWorksheetMessageRepository"/> class. Objects
		/// will be returned from the database context indicated by the specified 
		/// <see paramref="databaseName"/>.
		/// </summary>
		/// <param name="databaseName">
		/// The value from the databases.config file that represents the database connection string.
		/// </param>
		public JobWorksheetMessageRepository(string databaseName) : base(databaseName)
		{
            this.databaseName = databaseName;
		}
		#endregion

        #region Methods
        /// <summary>
        /// Returns a generic collection containing all <see cref="JobWorksheetMessage"/> objects
        /// in the database. If no <see cref="JobWorksheetMessage"/>s are found, an empty collection
        /// is returned.
        /// </summary>
        /// <returns>
        /// A generic collection containing all the <see cref="JobWorksheetMessage"/>s in the database.
        /// </returns>
        public List<JobWorksheetMessage> GetAllFromJobWorksheetMessage()
        {
    		ISelectionFactory<NullableIdentity> factory = new GetAllFromJobWorksheetMessageSelectionFactory();
    		try
    		{
		        NullableIdentity param0 = new NullableIdentity();



	            return Find<NullableIdentity>(factory, new GetAllFromJobWorksheetMessageFactory(), param0, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the empty list below is only reached to
                // satisfy the compiler.
                HandleSqlException(ex, factory);
            }

            return new List<JobWorksheetMessage>();
        }
        /// <summary>
        /// noteIDField may be null while jobIDField is required.
        /// </summary>
        public List<JobWorksheetMessage> GetJobWorksheetMessageByJobIDAndByNoteID(Int64 jobIDField, Int64? noteIDField)
        {
    		ISelectionFactory<GetJobWorksheetMessageByJobIDAndByNoteIDIdentity> factory = new GetJobWorksheetMessageByJobIDAndByNoteIDSelectionFactory();
    		try
    		{
		        GetJobWorksheetMessageByJobIDAndByNoteIDIdentity param0 = new GetJobWorksheetMessageByJobIDAndByNoteIDIdentity(jobIDField, noteIDField);



	            return Find<GetJobWorksheetMessageByJobIDAndByNoteIDIdentity>(factory, new GetJobWorksheetMessageByJobIDAndByNoteIDFactory(), param0, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<JobWorksheetMessage>();
        }
        /// <summary>
        /// Returns a single <see cref="JobWorksheetMessage"/>, for the
        /// specified <paramref name="jobWorksheetMessageIDField"/>.
        /// </summary>
        /// <param name="jobWorksheetMessageIDField">Maps to the parameter 'jobWorksheetMessageID'.</param>
        /// <returns>
        /// A single <see cref="JobWorksheetMessage"/>. If no <see cref="JobWorksheetMessage"/>
        /// is found, then a <c>null</c> reference is returned.
        /// </returns>
        public JobWorksheetMessage GetJobWorksheetMessageByJobWorksheetMessageID(Int64 jobWorksheetMessageIDField)
        {
    		ISelectionFactory<Int64> factory = new GetJobWorksheetMessageByJobWorksheetMessageIDSelectionFactory();
    		try
    		{
                return FindOne<Int64>(factory, new GetJobWorksheetMessageByJobWorksheetMessageIDFactory(), jobWorksheetMessageIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // Never reached at run time because HandleSqlException always throws; a row that is
            // not found yields null from FindOne, not this empty object.
            return new JobWorksheetMessage();
        }
        /// <summary>
        /// Inserts a single <see cref="JobWorksheetMessage"/> into the
        /// database.
        /// </summary>
        /// <param name="jobWorksheetMessage">The <see cref="JobWorksheetMessage"/> to insert.</param>
        public void Add(JobWorksheetMessage jobWorksheetMessage)
        {
            JobWorksheetMessageInsertFactory factory = new JobWorksheetMessageInsertFactory();
            try
            {
                Add(factory, jobWorksheetMessage, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        /// <summary>
        /// Removes a single <see cref="JobWorksheetMessage"/> from the database for
        /// the specified <paramref name="jobWorksheetMessageID"/>.
        /// </summary>
        /// <param name="jobWorksheetMessageID">The <see cref="jobWorksheetMessageID"/> of the object to delete.</param>
        public void Remove(Int64 jobWorksheetMessageID)
        {
            IDeleteFactory<Int64> factory = new JobWorksheetMessageDeleteFactory();
            try
            {
                Remove<Int64>(factory, jobWorksheetMessageID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        /// <summary>
        /// Saves an existing <see cref="JobWorksheetMessage"/> into the database, updating
        /// all fields.
        /// </summary>
        /// <param name="jobWorksheetMessage">The <see cref="JobWorksheetMessage"/> to save.</param>
        public void Save(JobWorksheetMessage jobWorksheetMessage)
        {
            JobWorksheetMessageUpdateFactory factory = new JobWorksheetMessageUpdateFactory();
            try
            {
               Save(factory, jobWorksheetMessage, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        
        #region Private Methods
        
        /// <summary>
        /// Converts a SqlException into a repository exception and never returns. Error number
        /// 50000 is the one SQL Server uses for user-raised errors. State 1 means validation, with
        /// a message of the form "parameter:text"; for example, "jobID:must exist" maps jobID to
        /// JobID with the text "must exist". State 2 means a concurrency conflict. Anything else
        /// falls through to RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Split on every colon, so only the text up to the second colon is kept; a
                        // message with no colon makes index 1 throw IndexOutOfRangeException.
                        string[] exceptionMessageParts = ex.Errors[0].Message.Split(':');
                        // The mapper must know the parameter name, or ArgumentException replaces
                        // the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exceptionMessageParts[0]), exceptionMessageParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        break;
                }         
            }

            throw new RepositoryFailureException(ex);
        }

        #endregion
        #endregion
        #region Fields
        private string databaseName;
        #endregion
    }
}
