using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Repository for specification sample check rules. Every public method runs one stored
	/// procedure through the base class and passes any SqlException to HandleSqlException, which
	/// always throws, so callers see only the DAL exception types.
	/// </summary>
	public sealed class SpecSampleCheckRuleRepository : Repository<SpecSampleCheckRule>
	{
		#region Constructor
		
		/// <summary>
		/// The database name is handed to the base class, which resolves the connection for every
		/// command this repository runs.
		/// </summary>
		public SpecSampleCheckRuleRepository(string databaseName) : base(databaseName) {}

		#endregion
		
		public List<SpecSampleCheckRule> GetAllFromSpecSampleCheckRule()
		{
			#region Sanitize
			
			// The factory is created outside the try block so the catch can use it as the name
			// mapper when turning a database error into an exception.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSpecSampleCheckRuleSelectionFactory();
			
			#endregion
			
			try
			{
				// The list-all procedure takes no arguments, but the selection factory interface
				// still needs an identity, so an empty NullableIdentity is passed.
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromSpecSampleCheckRuleFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// Only reached after HandleSqlException returns, which it never does because every
			// path through it throws; the compiler still needs a return here.
			return new List<SpecSampleCheckRule>();
		}
		/// <summary>
		/// Gets the specific row of SpecSampleCheckRule.
		/// </summary>
		/// <param name="SpecSampleCheckRuleIDField"></param>
		/// <returns></returns>
		public SpecSampleCheckRule GetSpecSampleCheckRuleBySpecSampleCheckRuleID(int SpecSampleCheckRuleIDField)
		{
			#region Sanitize
			
			ISelectionFactory<int> selectionFactory = new GetSpecSampleCheckRuleBySpecSampleCheckRuleIDSelectionFactory();
			
			#endregion
			
			try
			{
				// FindOne maps a single row; what it gives back when no row matches is decided by
				// the base class, not here.
				return FindOne(selectionFactory, new GetSpecSampleCheckRuleBySpecSampleCheckRuleIDFactory(), SpecSampleCheckRuleIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// Unreachable for the same reason as the other fallbacks, since HandleSqlException
			// always throws.
			return new SpecSampleCheckRule();
		}
		/// <summary>
		/// This is the method used for searching by SpecSampleCheckRule.
		/// </summary>
		/// <param name="specSampleCheckRuleID"></param>
		/// <param name="specID"></param>
		/// <param name="displayOrder"></param>
		/// <param name="occurance"></param>
		/// <param name="fieldName"></param>
		/// <param name="_operator"></param>
		/// <param name="operand"></param>
		/// <param name="condition"></param>
		/// <param name="comment"></param>
		/// <param name="action"></param>
		/// <param name="actionType"></param>
		/// <param name="equation"></param>
		/// <param name="flags"></param>
		/// <param name="active"></param>
		/// <param name="currentPage"></param>
		/// <param name="pageSize"></param>
		/// <param name="sortBy"></param>
		/// <returns></returns>
		public List<SpecSampleCheckRule> GetSpecSampleCheckRuleSearch(int? specSampleCheckRuleID, int? specID, short? displayOrder, int? occurance, string fieldName, string _operator, string operand, string condition, string comment, string action, string actionType, string equation, int? flags, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
			#region Sanitize
			
			ISelectionFactory<GetSpecSampleCheckRuleSearchIdentity> selectionFactory = new GetSpecSampleCheckRuleSearchSelectionFactory();
			
			#endregion
			
			try
			{
				// The identity carries every filter plus paging and sorting. A null filter is
				// passed on as a null parameter, and the stored procedure decides how to treat it.
				GetSpecSampleCheckRuleSearchIdentity identity = new GetSpecSampleCheckRuleSearchIdentity(specSampleCheckRuleID, specID, displayOrder, occurance, fieldName, _operator, operand, condition, comment, action, actionType, equation, flags, active, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetSpecSampleCheckRuleSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SpecSampleCheckRule>();
		}
  	/// <summary>
		/// This method adds a new row to the table.
		/// </summary>
  public void Add(SpecSampleCheckRule specSampleCheckRule)
		{
			#region Sanitize
			
			SpecSampleCheckRuleInsertFactory factory = new SpecSampleCheckRuleInsertFactory();
			
			#endregion
			
			try
			{
				// Calls the base Add overload that takes a factory; the one-argument overload here
				// only adds the factory and error mapping.
				Add(factory, specSampleCheckRule);
			}
			catch (SqlException ex)
			{
				// The insert factory doubles as the mapper, so validation errors report entity
				// property names rather than parameter names.
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Deletes the row from the database that associated with the domainObject.
		/// </summary>
		public void Remove(int SpecSampleCheckRuleID)
		{
			#region Sanitize
			
			IDeleteFactory<int> deleteFactory = new SpecSampleCheckRuleDeleteFactory();
			
			#endregion
			
			try
			{
				// The delete is by id only; whether a missing id raises an error depends on the
				// stored procedure.
				Remove(deleteFactory, SpecSampleCheckRuleID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		/// <summary>
		/// Saves the values of the domain object into the database row.
		/// </summary>
		public void Save(SpecSampleCheckRule specSampleCheckRule)
		{
			#region Sanitize
			
			SpecSampleCheckRuleUpdateFactory factory = new SpecSampleCheckRuleUpdateFactory();
			
			#endregion
			
			try
			{
				// The update command sends every column, including the audit fields, so the entity
				// must be fully loaded before Save.
				Save(factory, specSampleCheckRule);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <param name="itemXML">The XML with IDs</param>
		/// <returns></returns>
		public List<SpecSampleCheckRule> ProcessManySpecSampleCheckRuleXML(string itemXML)
		{
			#region Sanitize
			
			ISelectionFactory<string> selectionFactory = new ProcessManySpecSampleCheckRuleXMLSelectionFactory();
			
			#endregion
			
			try
			{
				// The XML string goes to the procedure unchanged; its shape is set by the
				// procedure, not checked here.
				return Find(selectionFactory, new ProcessManySpecSampleCheckRuleXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SpecSampleCheckRule>();
		}

		/// <summary>
		/// Converts the SQLException into a DAL specific or general exception.
		/// </summary>
		/// <param name="ex"></param>
		/// <param name="mapper"></param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the error number SQL Server uses for RAISERROR calls that give a message
			// string. Its state value picks the exception: 1 is validation, 2 is concurrency, and
			// anything else falls through to a general failure.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError :
						// A state 1 message must look like "parameterName:text". Without a colon,
						// Errors[1] throws IndexOutOfRangeException. A parameter name the mapper
						// does not know throws ArgumentException.
						string[] Errors = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(Errors[0]), Errors[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Every other SQL error, including number 50000 with a state other than 1 or 2,
			// becomes a general repository failure.
			throw new RepositoryFailureException(ex);
		}
    /// <summary>
    /// This is an Identity method used for searching by SpecSampleCheckRule.
    /// </summary>
		public List<SpecSampleCheckRule> GetManySpecSampleCheckRuleByIDs(string strXMLID, string strFieldName)
		{
			#region Sanitize
			
			ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
			
			#endregion
			
			try
			{
				// The shared by-IDs identity names the stored procedure to run. The fourth
				// argument is left empty here.
				GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(strXMLID,strFieldName,"GetManySpecSampleCheckRuleByIDs","");
				return Find(selectionFactory, new GetManySpecSampleCheckRuleByIDsFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SpecSampleCheckRule>();
		}
	}
}
