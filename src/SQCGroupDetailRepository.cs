using System;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using DataAccessGeneric = BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// The SQCGroupDetailRepository class acts as a repository for business entity <see cref="SQCGroupDetail"/>.
	/// </summary>
	/// <remarks>
	/// The semantic of the <see cref="SQCGroupDetailRepository"/> is similar to that of a collection
	/// of <see cref="SQCGroupDetail"/> business entities. The <see cref="SQCGroupDetailRepository"/> extends
	/// the semantics of standard collections by hiding the details of querying and updating a persistent data source.
	/// </remarks>
	/// <threadsafety static="false" instance="false"/>
	public sealed class SQCGroupDetailRepository : Repository<SQCGroupDetail>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SQCGroupDetailRepository" /> class with the data source name.
		/// </summary>
		/// <param name="databaseName">The database name.</param>
		public SQCGroupDetailRepository(string databaseName)
			: base(databaseName)
		{
		}

		#region GetAllFromSQCGroupDetail method

		/// <summary>
		/// Gets all FromSQCGroupDetail.
		/// </summary>
		/// <returns>
		/// Returns all <see cref="SQCGroupDetail"/> retrieved.
		/// </returns>
		public List<SQCGroupDetail> GetAllFromSQCGroupDetail()
		{
			// The factory is created outside the try block so the catch can pass it to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSQCGroupDetailSelectionFactory();

			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// NullableIdentity only fills the generic selection signature. The command built
				// for this list takes no parameters.
				return Find(selectionFactory, new GetAllFromSQCGroupDetailFactory(), nullableIdentity);
			}
			catch (SqlException sqlEx)
			{
				// HandleSqlException always throws, so the return after the catch is reached only
				// if that changes.
				HandleSqlException(sqlEx, selectionFactory);
			}

			return new List<SQCGroupDetail>();
		}

		#endregion GetAllFromSQCGroupDetail method

		#region GetSQCGroupDetailBySQCGroupDetailID method

		/// <summary>
		/// Gets SQCGroupDetail By SQCGroupDetailID.
		/// </summary>
		/// <param name="SQCGroupDetailIDField">The SQC group detail ID field.</param>
		/// <returns>
		/// Returns a <see cref="SQCGroupDetail"/>.
		/// </returns>
		public SQCGroupDetail GetSQCGroupDetailBySQCGroupDetailID(long SQCGroupDetailIDField)
		{
			ISelectionFactory<long> selectionFactory = new GetSQCGroupDetailBySQCGroupDetailIDSelectionFactory();

			try
			{
				// Whether a missing row gives null or an exception is decided by the base FindOne
				// and is not handled here.
				return FindOne(selectionFactory, new GetSQCGroupDetailBySQCGroupDetailIDFactory(), SQCGroupDetailIDField);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, selectionFactory);
			}

			// Reached only if HandleSqlException stops throwing. It would then hand back an empty
			// entity with default values instead of a loaded row.
			return new SQCGroupDetail();
		}

		#endregion GetSQCGroupDetailBySQCGroupDetailID method

		#region GetSQCGroupDetailSearch method

		/// <summary>
		/// Gets SQCGroupDetail Search.
		/// </summary>
		/// <param name="sQCGroupDetailID">The SQC group detail ID.</param>
		/// <param name="sQCGroupID">The SQC group ID.</param>
		/// <param name="sQCFunction">The SQC function.</param>
		/// <param name="sequence">The sequence.</param>
		/// <param name="primaryBelongsTo">The primary belongs to.</param>
		/// <param name="primaryRecordID">The primary record ID.</param>
		/// <param name="secondaryBelongTo">The secondary belong to.</param>
		/// <param name="secondaryRecordID">The secondary record ID.</param>
		/// <param name="description">The description.</param>
		/// <param name="active">The active.</param>
		/// <param name="flags">The flags.</param>
		/// <param name="currentPage">The current page.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="sortBy">The sort by.</param>
		/// <returns>
		/// Returns a list of <see cref="SQCGroupDetail"/> retrieved.
		/// </returns>
		public List<SQCGroupDetail> GetSQCGroupDetailSearch(Nullable<long> sQCGroupDetailID, Nullable<long> sQCGroupID, string sQCFunction, Nullable<int> sequence, string primaryBelongsTo, string primaryRecordID, string secondaryBelongTo, string secondaryRecordID, string description, Nullable<bool> active, Nullable<int> flags, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
		{
			ISelectionFactory<GetSQCGroupDetailSearchIdentity> selectionFactory = new GetSQCGroupDetailSearchSelectionFactory();

			try
			{
				// All filters are passed through unchanged. Null filters, paging values and sortBy
				// are interpreted by the search selection factory and the procedure.
				GetSQCGroupDetailSearchIdentity getSQCGroupDetailSearchIdentity = new GetSQCGroupDetailSearchIdentity(sQCGroupDetailID, sQCGroupID, sQCFunction, sequence, primaryBelongsTo, primaryRecordID, secondaryBelongTo, secondaryRecordID, description, active, flags, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetSQCGroupDetailSearchFactory(), getSQCGroupDetailSearchIdentity);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, selectionFactory);
			}

			return new List<SQCGroupDetail>();
		}


		#endregion GetSQCGroupDetailSearch method

		#region Add method

		/// <summary>
		/// Adds the specified <paramref name="sQCGroupDetail"/> to the repository.
		/// </summary>
		/// <param name="sQCGroupDetail">The <see cref="SQCGroupDetail"/> to be added to the repository.</param>
		public void Add(SQCGroupDetail sQCGroupDetail)
		{
			SQCGroupDetailInsertFactory insertFactory = new SQCGroupDetailInsertFactory();

			try
			{
				// This calls the base Repository.Add overload that takes the factory, not this
				// method recursively. The base is expected to run the command and then call
				// SetNewID.
				Add(insertFactory, sQCGroupDetail);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, insertFactory);
			}
		}

		#endregion Add method

		#region Remove method

		/// <summary>
		/// Removes a SQCGroupDetail or more specifically the SQCGroupDetail whose identity
		/// is passed as parameter.
		/// </summary>
		/// <param name="SQCGroupDetailID">The identity of the SQCGroupDetail to remove.</param>
		public void Remove(long SQCGroupDetailID)
		{
			IDeleteFactory<long> deleteFactory = new SQCGroupDetailDeleteFactory();

			try
			{
				// The key is passed straight to the delete factory. What happens when no row
				// matches is decided by the procedure and the base class.
				Remove(deleteFactory, SQCGroupDetailID);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, deleteFactory);
			}
		}

		#endregion Remove method

		#region Save method

		/// <summary>
		/// Saves the specified <paramref name="sQCGroupDetail"/> to the repository.
		/// </summary>
		/// <param name="sQCGroupDetail">The <see cref="SQCGroupDetail"/> to be saved to the repository.</param>
		public void Save(SQCGroupDetail sQCGroupDetail)
		{
			SQCGroupDetailUpdateFactory updateFactory = new SQCGroupDetailUpdateFactory();

			try
			{
				// Concurrency failures raised by the update procedure reach the caller as
				// ConcurrencyViolationException through the catch below.
				Save(updateFactory, sQCGroupDetail);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, updateFactory);
			}
		}

		#endregion Save method

		#region Pocedures used by stored procedures

		#region ProcessManySQCGroupDetailXML method

		/// <summary>
		/// Processes the many SQCGroupDetail XML.
		/// </summary>
		/// <param name="itemXML">The item XML.</param>
		public List<SQCGroupDetail> ProcessManySQCGroupDetailXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManySQCGroupDetailXMLSelectionFactory();

			try
			{
				// The XML string goes to the procedure unchecked. Its format is defined by the
				// procedure, not here.
				return Find(selectionFactory, new ProcessManySQCGroupDetailXMLFactory(), itemXML);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, selectionFactory);
			}

			return new List<SQCGroupDetail>();
		}
		#endregion ProcessManySQCGroupDetailXML method

		#endregion Pocedures used by stored procedures


		#region HandleSqlException method

		/// <summary>
		/// Handles SQL exceptions specific to a repository operation.
		/// </summary>
		/// <param name="ex">The exception to be handled.</param>
		/// <param name="mapper">The <see cref="IDbToBusinessEntityNameMapper"/> mapper of the factory used for this operation.
		/// This maps the parameter names in the exception details to business entity names.</param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the SQL Server error number for a RAISERROR with a custom message, so only
			// errors raised by the procedures themselves are sorted by State. Every other error
			// becomes RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					// State 2 marks a concurrency violation, for example a row changed or removed
					// since it was read.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
					case SQLServer.ErrorCodes.ValidationError:
						// A State 1 message is expected as "parameterName:text", for example
						// "sequence:must be positive", which maps to property "Sequence" with the
						// text after the colon. With no colon, exceptionDetails[1] throws
						// IndexOutOfRangeException, and an unknown name throws ArgumentException
						// from the mapper.
						string[] exceptionDetails = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exceptionDetails[0]), exceptionDetails[1], ex);
				}
			}

			// This is also reached for error 50000 with any state other than 1 or 2.
			throw new RepositoryFailureException(ex);
		}
		#endregion HandleSqlException method
	}
}
