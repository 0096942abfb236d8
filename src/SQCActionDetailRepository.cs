/*
 * Gives callers typed operations on SQCActionDetail, such as list all, fetch by ID, search, add,
 * remove, save and bulk XML processing. Each operation creates the factory that builds its command
 * and hands it to a base Repository method. When SQL Server raises an error, every operation
 * passes its factory to HandleSqlException, which uses it to turn database parameter names into
 * property names. HandleSqlException throws on every path, so the fallback returns after each
 * catch are never reached.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A repository to retrieve and persist SQCActionDetail objects.
	/// </summary>
	public sealed class SQCActionDetailRepository : Repository<SQCActionDetail>
	{
		/// <summary>
		/// Creates an SQCActionDetailRepository for a given connection string name.
		/// </summary>
		/// <param name="databaseName">The connection string name, as defined in the configuration.</param>
		public SQCActionDetailRepository(string databaseName) : base(databaseName) { }


		public List<SQCActionDetail> GetAllFromSQCActionDetail()
		{
			// The factory is created before the try block so that the catch can pass it to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSQCActionDetailSelectionFactory();
			try 
			{
				NullableIdentity identity = new NullableIdentity();
				// An empty NullableIdentity is passed because the GetAll query takes no filter
				// values.
				return Find(selectionFactory, new GetAllFromSQCActionDetailFactory(), identity);
			}
			catch (SqlException ex) { HandleSqlException(ex, selectionFactory); }
			// Unreachable, because HandleSqlException always throws. The line only satisfies the
			// compiler's need for a return on every path.
			return new List<SQCActionDetail>();	// Keep the compiler happy.
		}

		public SQCActionDetail GetSQCActionDetailBySQCActionDetailID(int SQCActionDetailIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetSQCActionDetailBySQCActionDetailIDSelectionFactory();
			try 
			{
				return FindOne(selectionFactory, new GetSQCActionDetailBySQCActionDetailIDFactory(), SQCActionDetailIDField);
			}
			catch (SqlException ex) { HandleSqlException(ex, selectionFactory); }
			return new SQCActionDetail();	// Keep the compiler happy.
		}

		public List<SQCActionDetail> GetSQCActionDetailSearch(int? sQCActionDetailID, int? sQCActionID, string name, string calculationFunction, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetSQCActionDetailSearchIdentity> selectionFactory = new GetSQCActionDetailSearchSelectionFactory();
			try 
			{
				// The search arguments are packed into one identity object, which the selection
				// factory then turns into command parameters.
				GetSQCActionDetailSearchIdentity identity = new GetSQCActionDetailSearchIdentity(sQCActionDetailID, sQCActionID, name, calculationFunction, flags, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetSQCActionDetailSearchFactory(), identity);
			}
			catch (SqlException ex) { HandleSqlException(ex, selectionFactory); }
			return new List<SQCActionDetail>();	// Keep the compiler happy.
		}
		public void Add(SQCActionDetail sQCActionDetail)
		{
			SQCActionDetailInsertFactory insertFactory = new SQCActionDetailInsertFactory();
			try
			{
				// The insert factory also acts as the name mapper for validation errors raised
				// during the insert.
				Add(insertFactory, sQCActionDetail);
			}
			catch (SqlException ex) { HandleSqlException(ex, insertFactory); }
		}
		public void Remove(int SQCActionDetailID)
		{
			IDeleteFactory<int> deleteFactory = new SQCActionDetailDeleteFactory();
			try
			{
				Remove(deleteFactory, SQCActionDetailID);
			}
			catch (SqlException ex) { HandleSqlException(ex, deleteFactory); }
		}
		public void Save(SQCActionDetail sQCActionDetail)
		{
			SQCActionDetailUpdateFactory updateFactory = new SQCActionDetailUpdateFactory();
			try
			{
				Save(updateFactory, sQCActionDetail);
			}
			catch (SqlException ex) { HandleSqlException(ex, updateFactory); }
		}
		public List<SQCActionDetail> ProcessManySQCActionDetailXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManySQCActionDetailXMLSelectionFactory();
			try 
			{
				return Find(selectionFactory, new ProcessManySQCActionDetailXMLFactory(), itemXML);
			}
			catch (SqlException ex) { HandleSqlException(ex, selectionFactory); }
			return new List<SQCActionDetail>();	// Keep the compiler happy.
		}

		/// <summary>
		/// Sorts SQL Server errors into repository exceptions. A user-raised error with the
		/// validation state becomes a RepositoryValidationException. A user-raised error with the
		/// concurrency state becomes a ConcurrencyViolationException. Every other error, including
		/// other states, becomes a RepositoryFailureException.
		/// </summary>
		void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch(ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						string[] stringSeparators = new string[] {":"};
						// Only the first error's text is used, and it is expected in the form
						// "parameter:message". For example, "name:too long" splits into "name" and
						// "too long". With a second colon, only the text before it is kept.
						string[] message = ex.Errors[0].Message.Split(stringSeparators, StringSplitOptions.None);
						// If the mapper does not know the parameter name, its ArgumentException is
						// thrown in place of the validation exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Reached for any error that is not user-raised, and for user-raised errors whose
			// state matched neither case above.
			throw new RepositoryFailureException(ex);
		}

	}
}
