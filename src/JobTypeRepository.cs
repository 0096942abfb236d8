#region

using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.BusinessEntities;
	using System;
	using System.Collections.Generic;
	using System.Data.SqlTypes;
	
	
	/// <summary>
	/// Represents a repository for managing <see cref="JobType"/>
	/// business entities.
	/// </summary>
	public sealed class JobTypeRepository : Repository <JobType>
	{
	    #region Instance Constructor/Destructor
	    
	    private string databaseName;
	    /// <summary>
	    /// databaseName selects the connection, and the base Repository uses it.
	    /// </summary>
	    public JobTypeRepository(string databaseName) : base(databaseName)
	    {
	        this.databaseName = databaseName;
	    }
	    #endregion
	
	    #region Custom Operations
	
	
		/// <summary>
		/// Retrieves all JobTypes.
		/// </summary>
		public List<JobType> GetAllFromJobType()
		{
			// The factory is created before the try block so that the catch can use it to map
			// parameter names.
			ISelectionFactory<NullableIdentity> factory = new GetAllFromJobTypeSelectionFactory();
			try
			{
			    NullableIdentity identity = new NullableIdentity();
			    return Find(factory, new GetAllFromJobTypeFactory(), identity);
			}
			catch(SqlException ex)
			{
				// HandleSqlException always throws, so the return statement after the catch is
				// only reached by the compiler, never at run time.
				this.HandleSqlException(ex, factory);
			}
			return new List<JobType>();
		}
		/// <summary>
		/// Retrieves one JobType using its primary key.
		/// </summary>
		public JobType GetJobTypeByJobTypeID(int jobTypeIDField)
		{
			ISelectionFactory<int> factory = new GetJobTypeByJobTypeIDSelectionFactory();
			try
			{
			    return FindOne(factory, new GetJobTypeByJobTypeIDFactory(), jobTypeIDField);
			}
			catch(SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
			// Never reached, because the catch always rethrows.
			return new JobType();
		}
		/// <summary>
		/// Retrieves one JobType using its location.
		/// </summary>
		public JobType GetJobTypeByLocationID(int locationIDField)
		{
			ISelectionFactory<int> factory = new GetJobTypeByLocationIDSelectionFactory();
			try
			{
			    return FindOne(factory, new GetJobTypeByLocationIDFactory(), locationIDField);
			}
			catch(SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
			return new JobType();
		}
		/// <summary>
		/// Paged, sorted search. All filter arguments may be null. The search rows carry no
		/// LocationID.
		/// </summary>
		public List<JobType> GetJobTypeSearch(int? jobTypeFlags, int? jobTypeFlagsOperator, string jobTypeName, int? locationID, string prefix, string suffix, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetJobTypeSearchIdentity> factory = new GetJobTypeSearchSelectionFactory();
			try
			{
			    // Built inside the try block, so the construction shares the same SqlException
			    // handling as the query.
			    GetJobTypeSearchIdentity identity = new GetJobTypeSearchIdentity(jobTypeFlags, jobTypeFlagsOperator, jobTypeName, locationID, prefix, suffix, currentPage, pageSize, sortBy);
			    return Find(factory, new GetJobTypeSearchFactory(), identity);
			}
			catch(SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
			return new List<JobType>();
		}
		/// <summary>
		/// Inserts one JobType
		/// </summary>
		public void Add(JobType jobType)
		{
			JobTypeInsertFactory factory = new JobTypeInsertFactory();
			try
			{
			    // On success the base Add is expected to call SetNewID, which gives jobType its
			    // new JobTypeID.
			    Add(factory, jobType);
			}
			catch(SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
		}
		/// <summary>
		/// Deletes one JobType
		/// </summary>
		public void Remove(int jobTypeID)
		{
			IDeleteFactory<int> factory = new JobTypeDeleteFactory();
			try
			{
			    // A validation error here can only name jobTypeID. Any other name makes the mapper
			    // throw ArgumentException instead.
			    this.Remove<int>(factory, jobTypeID);
			}
			catch(SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
		}
		/// <summary>
		/// Updates one JobType
		/// </summary>
		public void Save(JobType jobType)
		{
			JobTypeUpdateFactory factory = new JobTypeUpdateFactory();
			try
			{
			    Save(factory, jobType);
			}
			catch(SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
		}
		
	    /// <summary>
	    /// Handle a SqlException that was thrown while interacting with the database.
	    /// </summary>
	    /// <param name="ex">The SqlException to be handled.</param>
	    private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// HandleSqlException will generate a RepositoryValidationException when the store procedure raises an error number 50000 
	        // with state 1 (validation error), a ConcurrencyViolationException when the store procedure raises an error number
	        // 50000 with state 2 (ConcurrencyViolationException) and a RepositoryFailureException for all others.
	        if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				// State 1 means the message must have the form "parameter:text". Example:
				// "prefix:Too long" gives property "prefix" and text "Too long". A message without
				// a colon makes items[1] throw IndexOutOfRangeException.
				if (ex.State == SQLServer.ErrorCodes.ValidationError)
				{
			        string[] items = ex.Errors[0].Message.Split(':');
					// The mapper throws ArgumentException for a name it does not know, and that
					// exception replaces the validation error.
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(items[0]), items[1], ex);
				}
				else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
				{
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			} 
			// Number 50000 with a state other than 1 or 2 also ends up here.
			throw new RepositoryFailureException(ex);
		}
		#endregion
	}
}
