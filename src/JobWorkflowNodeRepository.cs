namespace BraveNor.LIMS.DAL.DataAccess
{   
	using System;
	using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This class derives from a base class which contains the basic database methods.
    /// Modify this class rather than the base class.
    /// </summary>
	public sealed class JobWorkflowNodeRepository : Repository<JobWorkflowNode>
	{
		/// <summary>
		/// Initializes a new instance of the JobWorkflowNodeRepository class.
		/// </summary>
		/// <param name="databaseName">Name of the database.</param>
		public JobWorkflowNodeRepository(string databaseName) : base(databaseName) {}
		
		/// <summary>
		/// Returns a list of all JobWorkflowNode objects
		/// </summary>
		public List<JobWorkflowNode> GetAllFromJobWorkflowNode()
		{
			// The same mapper is passed to HandleSqlException so a validation error can be mapped
			// back to an entity property name.
			var mapper = new GetAllFromJobWorkflowNodeSelectionFactory();
			
			try
            {
				NullableIdentity NullableIdentityField = new NullableIdentity();
				
				// NullableIdentity carries no values; this lookup takes no filter, and the
				// selection factory ignores it.
				return Find(mapper, new GetAllFromJobWorkflowNodeFactory(), NullableIdentityField);
			}
			catch(SqlException ex)
			{
				// HandleSqlException always throws, so the return below is reached only to satisfy
				// the compiler.
				HandleSqlException(ex, mapper);
			}
			
			// Never reached at run time, because every catch path ends in a thrown repository
			// exception.
			return new List<JobWorkflowNode>();
		}

		/// <summary>
		/// Returns a JobWorkflowNode object containing JobWorkflowNodeDetails
		/// </summary>
		public JobWorkflowNode GetJobWorkflowNodeByJobWorkflowNodeID(Int32 JobWorkflowNodeIDField)
		{
			var mapper = new GetJobWorkflowNodeByJobWorkflowNodeIDSelectionFactory();
			
			try
            {
				// The SQL error handling is the same as in the other methods: any SqlException
				// becomes a repository exception.
				return FindOne(mapper, new GetJobWorkflowNodeByJobWorkflowNodeIDFactory(), JobWorkflowNodeIDField);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, mapper);
			}
			
			// Never reached, since HandleSqlException throws on every path.
			return new JobWorkflowNode();
		}
		
		/// <summary>
		/// Returns a list of JobWorkflowNode objects containing JobWorkflowNodeDetails
		/// </summary>
		public List<JobWorkflowNode> GetJobWorkflowNodeSearch(Nullable<Int64> jobID, Nullable<Int32> workflowNodeID, Nullable<Int32> parentWorkflowNodeID, Nullable<Int32> locationID, Nullable<Int32> nextWorkflowNodeID, Nullable<Int32> currentPage, Nullable<Int32> pageSize, string sortBy)
		{
			var mapper = new GetJobWorkflowNodeSearchSelectionFactory();
			
			try
            {
				// Null filters are passed through unchanged; how null, paging and sortBy are
				// handled is left to the search selection factory and the stored procedure.
				GetJobWorkflowNodeSearchIdentity GetJobWorkflowNodeSearchIdentityField = new GetJobWorkflowNodeSearchIdentity(jobID, workflowNodeID, parentWorkflowNodeID, locationID, nextWorkflowNodeID, currentPage, pageSize, sortBy);
				
				// Rows are built by GetJobWorkflowNodeSearchFactory, so the result set must carry
				// the columns that factory reads.
				return Find(mapper, new GetJobWorkflowNodeSearchFactory(), GetJobWorkflowNodeSearchIdentityField);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, mapper);
			}
			
			return new List<JobWorkflowNode>();
		}
		
		/// <summary>
		/// Returns a  list of JobWorkflowNode objects containing JobWorkflowNodeDetails
		/// </summary>
		public List<JobWorkflowNode> GetManyJobWorkflowNodeByCustomIDs(string strXMLSearchID, string fieldName, Nullable<Int32> locationID = null, Nullable<Int32> flags = null)
		{
			var mapper = new GetManyJobWorkflowNodeByCustomIDsSelectionFactory();
			
			try
            {
				// The first argument names the stored procedure the selection factory is to call;
				// strXMLSearchID and fieldName are passed through as given.
				GetManyJobWorkflowNodeByCustomIDsSearchIdentity GetManyJobWorkflowNodeByCustomIDsSearchIdentityIdentityField = new GetManyJobWorkflowNodeByCustomIDsSearchIdentity("GetManyJobWorkflowNodeByCustomIDs", strXMLSearchID, fieldName, locationID, flags);
				
				// This reuses the search row factory, so the stored procedure must return the same
				// column set as the node search.
				return Find(mapper, new GetJobWorkflowNodeSearchFactory(), GetManyJobWorkflowNodeByCustomIDsSearchIdentityIdentityField);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, mapper);
			}
			
			return new List<JobWorkflowNode>();
		}

		/// <summary>
		/// Adds a JobWorkflowNode object to the database.
		/// </summary>
		public void Add(JobWorkflowNode jobWorkflowNode)
		{
            var mapper = new JobWorkflowNodeInsertFactory();
               
			try
            {
                // Validation and concurrency errors raised by the insert procedure reach callers
                // as repository exceptions, not as SqlException.
                Add(mapper, jobWorkflowNode);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, mapper);
			}
        }
        
		/// <summary>
		/// Removes a JobWorkflowNode object from the database.
		/// </summary>
		public void Remove(Int32 JobWorkflowNodeID)
		{
            var mapper = new JobWorkflowNodeDeleteFactory();
               
			try
            {
                // The ID is passed to the delete factory as the only parameter.
                Remove(mapper, JobWorkflowNodeID);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, mapper);
			}
        }
        
		/// <summary>
		/// Updates the JobWorkflowNode object in the database.
		/// </summary>
		public void Save(JobWorkflowNode jobWorkflowNode)
		{
            var mapper = new JobWorkflowNodeUpdateFactory();
            
            try
            {
				// An error raised with state 2 becomes a ConcurrencyViolationException, so callers
				// can tell a stale record from other failures.
				Save(mapper, jobWorkflowNode);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
		}

        /// <summary>
        /// Handle SQL exceptions
        /// </summary>
        /// <param name="ex">The SQL exception that occurred.</param>
        /// <param name="mapper">Maps database parameter names to business entity property names.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number of user-defined errors raised by the stored procedures.
            // The error state tells which kind of error was raised.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Any other state with number 50000 falls through to the generic failure below.
                switch (ex.State)
                {
                    // 1 denotes an error where the errors are raised in the form of a client validation exception.
                    // Throw a RepositoryValidationException exception containing a description of the parameter and 
                    // its description
                    case SQLServer.ErrorCodes.ValidationError:

                        // Split the parameter error string so we know what 
                        // properties to marry up to the errors which have occurred
                        string[] errorMessageTokens = ex.Errors[0].Message.Split(new [] { ':' });

                        // The message must read "parameter:description". With no colon,
                        // errorMessageTokens[1] throws IndexOutOfRangeException. With more than
                        // one colon, only the text before the second colon is kept. If the
                        // parameter name is not known to the mapper, ArgumentException is thrown
                        // instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessageTokens[0]), errorMessageTokens[1], ex);

                    // 2 denotes an ConcurrencyViolationException where the item we are trying to update
                    // has been modified since we opened the item.
                    // Throw a ConcurrencyViolationException with the repository description and details.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:

                        // ex.Message is passed on as given, so the procedure's error text reaches
                        // the caller.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // We haven't thrown another repository exception type,
            // throw a generic RepositoryFailureException detailing what we know.
            throw new RepositoryFailureException(ex);
        }

        /// <summary>
        /// Removes a JobWorkflowNode object from the database.
        /// </summary>
        public void RemoveCustom(Int32 JobWorkflowNodeID)
        {
            var mapper = new JobWorkflowNodeDeleteCustomFactory();

            try
            {
                // The same generic Remove as the standard delete is used, but with a factory that
                // calls a different stored procedure.
                Remove(mapper, JobWorkflowNodeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }

        /// <summary>
        /// Updates the JobWorkflowNode object in the database using XML.
        /// </summary>
        public void UpdateJobWorkflowNodesXML(string xml)
        {
            // The XML update goes through the delete path because its factory implements
            // IDeleteFactory<string>; the call only runs the command that factory builds.
            var mapper = new JobWorkflowNodeUpdateXMLFactory();

            try
            {
                // The XML string goes to the procedure as a single string parameter. Its shape is
                // defined by the stored procedure, not checked here.
                Remove(mapper, xml);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }
	}
}
