using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implements the Repository pattern for SQCActivity objects.
	/// 
	/// </summary>
	public sealed class SQCActivityRepository : Repository<SQCActivity>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SQCActivityRepository" /> class.
		/// </summary>
		/// <param name="databaseName">The name of the database to which the repository should be		directed</param>
		public SQCActivityRepository(string databaseName)
			: base(databaseName)
		{
		}
		#region Repository methods

		/// <summary>
		/// Gets all from sQCActivity.
		/// </summary>
		/// <returns></returns>
	public List<SQCActivity> GetAllFromSQCActivity()
		{
			// The selection factory is created outside the try block so that HandleSqlException
			// can use it as the name mapper.
			var selectionFactory = new GetAllFromSQCActivitySelectionFactory();

			try
			{
				var identity = new NullableIdentity();

				// The identity carries no values, because the procedure that lists all activities
				// takes no filter.
				return Find(selectionFactory, new GetAllFromSQCActivityFactory(), identity, null);
			}
			catch (SqlException ex)
			{
				// HandleSqlException always throws, so execution never falls through from here to
				// the empty-list return.
				HandleSqlException(ex, selectionFactory);
			}

			//
			// If we get this far, this means that we weren't able to handle a database specific exception
			// for some reason.  Just return an empty list rather than just not returning anything at all
			//
			return new List<SQCActivity>();
		}
		/// <summary>
		/// Gets the sQCActivity by s q c activity ID.
		/// </summary>
		/// <param name="SQCActivityIDField">The s q c activity ID field.</param>
		/// <returns></returns>
	public SQCActivity GetSQCActivityBySQCActivityID(Int64 SQCActivityIDField)
		{
			var selectionFactory = new GetSQCActivityBySQCActivityIDSelectionFactory();

			try
			{
				// When no row matches, the result depends on FindOne in the base repository, not
				// on the fallback below.
				return FindOne(selectionFactory, new GetSQCActivityBySQCActivityIDFactory(), SQCActivityIDField, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			//
			// If we get this far, this means that we weren't able to handle a database specific exception
			// for some reason.  Just return an empty instance rather than just not returning anything at all
			//
			return new SQCActivity();
		}
		/// <summary>
		/// Gets the s q c activity search.
		/// </summary>
		/// <param name="sQCActivityID">The s q c activity ID.</param>
		/// <param name="chartSetID">The chart set ID.</param>
		/// <param name="sampleID">The sample ID.</param>
		/// <param name="activityType">Type of the activity.</param>
		/// <param name="createdOn">The created on.</param>
		/// <param name="flags">The flags.</param>
		/// <param name="currentPage">The current page.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="sortBy">The sort by.</param>
		/// <returns></returns>
	public List<SQCActivity> GetSQCActivitySearch(Nullable<Int64> sQCActivityID, Nullable<Int64> chartSetID, Nullable<Int64> sampleID, String activityType, Nullable<DateTime> createdOn, Nullable<Int32> flags, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
		{
			var selectionFactory = new GetSQCActivitySearchSelectionFactory();

			try
			{
				// Null filter values are passed through unchanged, and the stored procedure
				// decides how a null filter is handled.
				var identity = new GetSQCActivitySearchIdentity(
					sQCActivityID,
					chartSetID,
					sampleID,
					activityType,
					createdOn,
					flags,
					currentPage,
					pageSize,
					sortBy);

				return Find(selectionFactory, new GetSQCActivitySearchFactory(), identity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			//
			// If we get this far, this means that we weren't able to handle a database specific exception
			// for some reason.  Just return an empty list rather than just not returning anything at all
			//
			return new List<SQCActivity>();
		}
		/// <summary>
		/// Adds the specified sQCActivity.
		/// </summary>
		/// <param name="sQCActivity">The sQCActivity.</param>
		public void Add(SQCActivity sQCActivity)
		{
			var insertFactory = new SQCActivityInsertFactory();

			try
			{
				// On success the insert factory writes the new identity back onto the entity
				// passed in.
				Add(insertFactory, sQCActivity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}	

		/// <summary>
		/// Removes the sQCActivity with the given identity
		/// </summary>
		/// <param name="SQCActivityID">The identity of the sQCActivity</param>
		public void Remove(Int64 SQCActivityID)
		{
			IDeleteFactory<Int64> deleteFactory = new SQCActivityDeleteFactory();

			try
			{
				// Only SqlException is translated; any other exception reaches the caller
				// unchanged.
				Remove(deleteFactory, SQCActivityID, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}
		/// <summary>
		/// Saves the specified sQCActivity.
		/// </summary>
		/// <param name="sQCActivity">The sQCActivity.</param>
		public void Save(SQCActivity sQCActivity)
		{
			var updateFactory = new SQCActivityUpdateFactory();

			try
			{
				Save(updateFactory, sQCActivity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}
		/// <summary>
		/// Processes the many s q c activity XML.
		/// </summary>
		/// <param name="itemXML">The item XML.</param>
		/// <returns></returns>
		public List<SQCActivity> ProcessManySQCActivityXML(String itemXML)
		{
			var selectionFactory = new ProcessManySQCActivityXMLSelectionFactory();

			try
			{
				// The XML is passed to the stored procedure as one string, and each row it returns
				// becomes one activity.
				return Find(selectionFactory, new ProcessManySQCActivityXMLFactory(), itemXML, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			//
			// If we get this far, this means that we weren't able to handle a database specific exception
			// for some reason.  Just return an empty list rather than just not returning anything at all
			//
			return new List<SQCActivity>();
		}	
		#endregion

		/// <summary>
		/// Handles the SQL exception.
		/// </summary>
		/// <param name="ex">The ex.</param>
		/// <param name="mapper">The mapper.</param>
		/// <exception cref="RepositoryValidationException">Thrown if a business rule violation occured in the database</exception>
		/// <exception cref="ConcurrencyViolationException">Thrown if a the RowStamp between the database and the object mismatch</exception>
		/// <exception cref="RepositoryFailureException">Thrown if there was any other database error</exception>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the SQL Server error number for a RAISERROR call that supplies a message
			// string, so this branch only handles errors the procedures raise themselves.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					// State 1 expects a message of the form "parameterName:text". For "flags:must
					// be positive", the field is Flags and the message is "must be positive". A
					// message with no colon makes errorInfo[1] throw IndexOutOfRangeException.
					case SQLServer.ErrorCodes.ValidationError :
						string[] errorInfo = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorInfo[0]), errorInfo[1], ex);
					// State 2 is treated as a row-stamp mismatch between the object and the
					// database.
					case SQLServer.ErrorCodes.ConcurrencyViolationError :
						throw new ConcurrencyViolationException(ex.Message, ex);
					default :
						break;
				}
			}
			
			// Every other number or state becomes a general repository failure.
			throw new RepositoryFailureException(ex);
		}		
	}
}
