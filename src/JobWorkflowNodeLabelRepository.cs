/*
 * Gives callers typed methods for reading, searching, inserting, updating and deleting job
 * workflow node labels on top of the generic Repository base. Each method creates the factories
 * for its operation and calls the matching base method. Any SqlException is routed through
 * HandleSqlException, which always throws, so a SQL failure never ends in a normal return.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is designed to handle all of the CRUD operations on the JobWorkflowNodeLabel class.
	/// </summary>
	public sealed class JobWorkflowNodeLabelRepository : Repository<JobWorkflowNodeLabel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="JobWorkflowNodeLabelRepository" /> class.
		/// </summary>
		/// <param name="databaseName">Name of the database.</param>
		public JobWorkflowNodeLabelRepository(string databaseName) : base(databaseName)
		{
		}


		public List<JobWorkflowNodeLabel> GetAllFromJobWorkflowNodeLabel()
		{
			ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromJobWorkflowNodeLabelSelectionFactory();

			try
			{
				NullableIdentity domainIdentity = new NullableIdentity();
				return Find(selectFactory, new GetAllFromJobWorkflowNodeLabelFactory(), domainIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			// This return exists only to satisfy the compiler; HandleSqlException ends every path
			// with a throw, so an empty list is never returned because of a SQL error.
			return new List<JobWorkflowNodeLabel>();
		}

		public JobWorkflowNodeLabel GetJobWorkflowNodeLabelByJobWorkflowNodeLabelID(Int32 JobWorkflowNodeLabelIDField)
		{
			ISelectionFactory<Int32> selectFactory = new GetJobWorkflowNodeLabelByJobWorkflowNodeLabelIDSelectionFactory();

			try
			{
				return FindOne(selectFactory, new GetJobWorkflowNodeLabelByJobWorkflowNodeLabelIDFactory(), JobWorkflowNodeLabelIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			// The fresh label here is not a not-found result, because the catch always throws;
			// what FindOne yields when no row matches is decided by the base class.
			return new JobWorkflowNodeLabel();
		}

		public List<JobWorkflowNodeLabel> GetJobWorkflowNodeLabelSearch(int? workflowNodeLabelID, int? jobWorkflowNodeID, int? labelTypeID, int? locationID, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetJobWorkflowNodeLabelSearchIdentity> selectFactory = new GetJobWorkflowNodeLabelSearchSelectionFactory();

			try
			{
				GetJobWorkflowNodeLabelSearchIdentity domainIdentity = new GetJobWorkflowNodeLabelSearchIdentity(workflowNodeLabelID, jobWorkflowNodeID, labelTypeID, locationID, currentPage, pageSize, sortBy);
				return Find(selectFactory, new GetJobWorkflowNodeLabelSearchFactory(), domainIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			return new List<JobWorkflowNodeLabel>();
		}

		public List<JobWorkflowNodeLabel> GetManyJobWorkflowNodeLabelByCustomIDs(String strXMLSearchID,string fieldName, Nullable<int> locationID = null, Nullable<int> flags = null)
		{
			ISelectionFactory<GetManyJobWorkflowNodeLabelByCustomIDsSearchIdentity> selectFactory = new GetManyJobWorkflowNodeLabelByCustomIDsSelectionFactory();

			try
			{
				GetManyJobWorkflowNodeLabelByCustomIDsSearchIdentity domainIdentity = new GetManyJobWorkflowNodeLabelByCustomIDsSearchIdentity("GetManyJobWorkflowNodeLabelByCustomIDs", strXMLSearchID, fieldName,locationID,flags);
				// These rows come back in the same shape as the paged search, so the search row
				// factory maps them; the procedure name is fixed here and passed through the
				// identity.
				return Find(selectFactory, new GetJobWorkflowNodeLabelSearchFactory(), domainIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			return new List<JobWorkflowNodeLabel>();
		}

		/// <summary>
		/// Inserts a JobWorkflowNodeLabel into the database.
		/// </summary>
		/// <param name="jobWorkflowNodeLabel">The label to insert.</param>
		public void Add(JobWorkflowNodeLabel jobWorkflowNodeLabel)
		{
			JobWorkflowNodeLabelInsertFactory insertFactory = new JobWorkflowNodeLabelInsertFactory();

			try
			{
				// Resolves to the base class's two-argument Add rather than to this method, so
				// there is no recursion.
				Add(insertFactory, jobWorkflowNodeLabel);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		/// <summary>
		/// Deletes a JobWorkflowNodeLabel from the database.
		/// </summary>
		/// <param name="JobWorkflowNodeLabelID">The id.</param>
		public void Remove(Int32 JobWorkflowNodeLabelID)
		{
			IDeleteFactory<Int32> deleteFactory = new JobWorkflowNodeLabelDeleteFactory();

			try
			{
				Remove(deleteFactory, JobWorkflowNodeLabelID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		/// <summary>
		/// Saves a JobWorkflowNodeLabel to the database.
		/// </summary>
		/// <param name="jobWorkflowNodeLabel">The label to save.</param>
		public void Save(JobWorkflowNodeLabel jobWorkflowNodeLabel)
		{
			JobWorkflowNodeLabelUpdateFactory updateFactory = new JobWorkflowNodeLabelUpdateFactory();

			try
			{
				Save(updateFactory, jobWorkflowNodeLabel);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Only user-raised errors are translated. State ValidationError becomes a
		/// RepositoryValidationException and state ConcurrencyViolationError becomes a
		/// ConcurrencyViolationException. Every other error, including a user-raised one with
		/// another state, falls through to RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error's message must hold a parameter name, a colon and the
						// message text. For example, "labelTypeID:required" with the insert
						// factory yields property LabelTypeID and message "required". Text after a
						// second colon is dropped, and a name the mapper lacks throws
						// ArgumentException instead.
						string[] errorArray = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorArray[0]), errorArray[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
