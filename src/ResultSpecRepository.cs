using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class contains specialized data access operations with ResultSpec Table
	/// </summary>
	public sealed class ResultSpecRepository : Repository<ResultSpec>
	{
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="databaseName">name of the database</param>
		public ResultSpecRepository( string databaseName ) : base( databaseName )
		{
		}
		
		/// <summary>
		/// gets all records from ResultSpec
		/// </summary>
		/// <returns>returns all ResultSpec records</returns>
		public List<ResultSpec> GetAllFromResultSpec()
		{
			// The selection factory is created outside the try so HandleSqlException can use it to
			// map parameter names to property names.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromResultSpecSelectionFactory();
			try
			{
				return Find( selectionFactory, new GetAllFromResultSpecFactory(), new NullableIdentity() );
			}
			catch( SqlException ex )
			{
				// HandleSqlException throws on every path, so errors reach the caller as
				// repository exceptions.
				HandleSqlException( ex, selectionFactory );
			}
			return new List<ResultSpec>();
		}
		
		/// <summary>
		/// gets record(s) from ResultSpec by GetResultSpecByResultSpecID
		/// </summary>
		/// <param name="ResultSpecIDField">ResultSpecIDField of type long</param>
		/// <returns>returns all ResultSpec records by GetResultSpecByResultSpecID</returns>
		public ResultSpec GetResultSpecByResultSpecID( long ResultSpecIDField )
		{
			// The factory doubles as the name mapper passed to HandleSqlException on failure.
			ISelectionFactory<long> selectionFactory = new GetResultSpecByResultSpecIDSelectionFactory();
			try
			{
				return FindOne( selectionFactory, new GetResultSpecByResultSpecIDFactory(), ResultSpecIDField );
			}
			catch( SqlException ex )
			{
				HandleSqlException( ex, selectionFactory );
			}
			return new ResultSpec();
		}
		/// <summary>
		/// Looks up many ResultSpec rows by a field. The optional transaction lets the read join
		/// work the caller has already started.
		/// </summary>
		public List<ResultSpec> GetManyResultSpecsByField(string xmlFields,string searchField, DbTransaction dbTransaction = null)
		{
 			ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
			try
			{
				// "GetManyResultSpecsByField" names the lookup for the shared GetManyByIDS
				// selection. The rows are mapped with the same factory as GetResultSpecSearch, so
				// both must return the same columns.
				return Find(selectionFactory, new GetResultSpecSearchFactory(), 
				new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyResultSpecsByField", ""),
				 dbTransaction);
			}
			catch( SqlException ex )
			{
				HandleSqlException( ex, selectionFactory );
			}
			return new List<ResultSpec>();
		}
		
		/// <summary>
		/// gets record from ResultSpec getResultSpecSearch
		/// </summary>
		public List<ResultSpec> GetResultSpecSearch( System.Nullable<long> resultSpecID, System.Nullable<long> resultID, System.Nullable<int> specID, string specVersionNo, string specName, System.Nullable<int> specElementLimitID, System.Nullable<int> subGroupID, System.Nullable<int> currentPage, System.Nullable<int> pageSize, string sortBy )
		{
			// Null arguments are passed on as they are, together with the paging values
			// (currentPage, pageSize) and sortBy.
			ISelectionFactory<GetResultSpecSearchIdentity> selectionFactory = new GetResultSpecSearchSelectionFactory();
			try
			{
				return Find( selectionFactory, new GetResultSpecSearchFactory(), 
				new GetResultSpecSearchIdentity( resultSpecID, resultID, specID, specVersionNo, specName, specElementLimitID, subGroupID, currentPage, pageSize, sortBy ));
			}
			catch( SqlException ex )
			{
				HandleSqlException( ex, selectionFactory );
			}
			return new List<ResultSpec>();
		}
		
		/// <summary>
		/// Adds a record to ResultSpec table
		/// </summary>
		/// <param name="resultSpec">ResultSpec entity that needs to be added to the ResultSpec table</param>
		public void Add(ResultSpec resultSpec)
		{
			// Inserts are not transactional here, because null is passed as the transaction.
			ResultSpecInsertFactory insertFactory = new ResultSpecInsertFactory();
			try
			{
				this.Add( insertFactory, resultSpec, null );
			}
			catch( SqlException ex )
			{
				HandleSqlException( ex, insertFactory );
			}
		}
		
		/// <summary>
		/// deletes record from ResultSpec table
		/// </summary>
		/// <param name="ResultSpecID">ResultSpecID of type long</param>
		public void Remove( long ResultSpecID )
		{
			// Deletes by key alone, outside any transaction.
			IDeleteFactory<long> deleteFactory = new ResultSpecDeleteFactory();
			try
			{
				this.Remove( deleteFactory, ResultSpecID, null );
			}
			catch ( SqlException ex )
			{
				HandleSqlException( ex, deleteFactory );
			}
		}
		
		/// <summary>
		/// saves ResultSpec entity and persists to database
		/// non-insert-able fields will be updated
		/// </summary>
		/// <param name="resultSpec">ResultSpec entity that needs to be saved to the ResultSpec table</param>
		public void Save(ResultSpec resultSpec)
		{
			// The update factory also maps parameter names when the stored procedure reports a
			// validation error.
			ResultSpecUpdateFactory updateFactory = new ResultSpecUpdateFactory();
			try
			{
				this.Save(updateFactory, resultSpec, null);
			}
			catch ( SqlException ex )
			{
				HandleSqlException( ex, updateFactory );
			}
		}
		
		/// <summary>
		/// Sends one XML string holding many ResultSpec items and returns the rows the procedure
		/// produces. It can run inside the caller's transaction.
		/// </summary>
		public List<ResultSpec> ProcessManyResultSpecXML(string itemXML, DbTransaction dbTransaction = null)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyResultSpecXMLSelectionFactory();
			try
			{
				return Find
				(selectionFactory, 
				new ProcessManyResultSpecXMLFactory(),
				itemXML,
				dbTransaction);
			}
			catch( SqlException ex )
			{
				HandleSqlException( ex, selectionFactory );
			}
			return new List<ResultSpec>();
		}

		/// <summary>
		/// Converts a SqlException into a domain exception. This method always throws.
		/// </summary>
		private void HandleSqlException( SqlException ex, IDbToBusinessEntityNameMapper mapper )
		{
			// 50000 is the error number SQL Server gives to messages raised without an explicit
			// number. Other numbers skip the state checks and become RepositoryFailureException.
			if( ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError )
			{
				//check state
				switch( ex.State )
				{
					case SQLServer.ErrorCodes.ValidationError:
						// State 1 expects the message as "param:text". For example,
						// "specName:required" maps to property SpecName with the message
						// "required". Only the first two parts of the split are used.
						string[] messageDetails = (ex.Errors[0].Message).Split( ':' ); //[0] will be db param name
						// If the parameter name is unknown, the mapper throws ArgumentException
						// instead of the validation exception.
						throw new RepositoryValidationException( mapper.MapDbParameterToBusinessEntityProperty( messageDetails[0] ), messageDetails[1], ex );
					// State 2 signals that the row changed since it was read.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException( ex.Message, ex );
				}
			}
			// Reached for non-50000 errors and for 50000 errors with any state other than 1 or 2.
			throw new RepositoryFailureException( ex );
		}
	}
}
