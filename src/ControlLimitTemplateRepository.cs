using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides the discrete set of functions for reading and modifying control limit templates
	/// stored in a SQL Server database.
	/// </summary>
	public sealed class ControlLimitTemplateRepository : Repository<ControlLimitTemplate>
	{
		public ControlLimitTemplateRepository(string databaseName)
			: base(databaseName)
		{
		}
		
		/// <summary>
		/// Returns every template through the GetAllFromControlLimitTemplate procedure; no filter
		/// or paging is applied.
		/// </summary>
		public List<ControlLimitTemplate> GetAllFromControlLimitTemplate()
		{
			ISelectionFactory<NullableIdentity> selecter = new GetAllFromControlLimitTemplateSelectionFactory();
			try
			{
				// The empty NullableIdentity only satisfies the generic Find signature; the
				// selection factory ignores it.
				return Find(selecter, new GetAllFromControlLimitTemplateFactory(), new NullableIdentity());
			}
			catch (SqlException exception)
			{
				// HandleSqlException always throws, so a database error never falls through to the
				// empty list below.
				HandleSqlException(exception, selecter);
			}

			return new List<ControlLimitTemplate>();
		}
		
		/// <summary>
		/// Returns the single template with this id, read by the by-id procedure.
		/// </summary>
		public ControlLimitTemplate GetControlLimitTemplateByControlLimitTemplateID(long ControlLimitTemplateIDField)
		{
			ISelectionFactory<long> selecter = new GetControlLimitTemplateByControlLimitTemplateIDSelectionFactory();
			try
			{
				return FindOne(selecter, new GetControlLimitTemplateByControlLimitTemplateIDFactory(), ControlLimitTemplateIDField);
			}
			catch (SqlException exception)
			{
				// Always throws, so a failed lookup never yields the blank template below.
				HandleSqlException(exception, selecter);
			}

			return new ControlLimitTemplate();
		}
			
		/// <summary>
		/// Every filter is nullable and is passed on as given; which nulls mean "no filter" and how
		/// paging and sortBy are read is up to the stored procedure.
		/// </summary>
		public List<ControlLimitTemplate> GetControlLimitTemplateSearch(Nullable<long> controlLimitTemplateID, String name, Nullable<Int32> sQCChartType, Nullable<Int32> sQCLimitTypeID, Nullable<Int32> locationID, Nullable<Int16> divisionID, Nullable<bool> active, Nullable<Int32> flags, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
		{
			ISelectionFactory<GetControlLimitTemplateSearchIdentity> selecter = new GetControlLimitTemplateSearchSelectionFactory();
			try
			{
				GetControlLimitTemplateSearchIdentity identity = new GetControlLimitTemplateSearchIdentity(controlLimitTemplateID, name, sQCChartType, sQCLimitTypeID, locationID, divisionID, active, flags, currentPage, pageSize, sortBy);
				return Find(selecter, new GetControlLimitTemplateSearchFactory(), identity);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, selecter);
			}

			return new List<ControlLimitTemplate>();
		}
		
		/// <summary>
		/// Database errors from the insert are converted by HandleSqlException, using the insert
		/// factory to map parameter names.
		/// </summary>
		public void Add(ControlLimitTemplate controlLimitTemplate)
		{
			var creator = new ControlLimitTemplateInsertFactory();			
			try
			{
				Add(creator, controlLimitTemplate);
			}
			catch(SqlException exception)
			{
				HandleSqlException(exception, creator);
			}
		}

		/// <summary>
		/// Deletes by id; a user error raised by the procedure is mapped through the delete
		/// factory's parameter names.
		/// </summary>
		public void Remove(long ControlLimitTemplateID)
		{
			IDeleteFactory<long> deleter = new ControlLimitTemplateDeleteFactory();			
			try
			{
				Remove(deleter, ControlLimitTemplateID);
			}
			catch(SqlException exception)
			{
				HandleSqlException(exception, deleter);
			}
		}

		/// <summary>
		/// Updates through UpdateControlLimitTemplate, which receives lastUpdatedOn; a mismatch
		/// raised with state 2 surfaces as ConcurrencyViolationException.
		/// </summary>
		public void Save(ControlLimitTemplate controlLimitTemplate)
		{
			var updater = new ControlLimitTemplateUpdateFactory();			
			try
			{
				Save(updater, controlLimitTemplate);
			}
			catch(SqlException exception)
			{
				HandleSqlException(exception, updater);
			}
		}
		
		/// <summary>
		/// Sends the whole XML batch in one call and returns the rows the procedure reports back,
		/// each with its ActionRequired value.
		/// </summary>
		public List<ControlLimitTemplate> ProcessManyControlLimitTemplateXML(string itemXML)
		{
			ISelectionFactory<string> selecter = new ProcessManyControlLimitTemplateXMLSelectionFactory();
			try
			{
				return Find(selecter, new ProcessManyControlLimitTemplateXMLFactory(), itemXML);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, selecter);
			}

			return new List<ControlLimitTemplate>();
		}

		/// <summary>
		/// Method that handles all expected exceptions that may occur in this class;
		/// any exception that is not a user error raised by a stored procedure is wrapped
		/// within a RepositoryFailureException
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only error number 50000 with state 1 or 2 gets a specific exception; any other
			// number or state, including 50000 with another state, becomes
			// RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // Inserted by RAISERROR as a user error message.
				switch (ex.State)
				{
						// A validation error in the form "parameter:message".
					case SQLServer.ErrorCodes.ValidationError: String[] tokens = ex.Errors[0].Message.Split(':');
						// For "name:must not be empty", tokens[0] "name" maps to "Name" and
						// tokens[1] is the message. Only the text between the first and second
						// colon is kept, and a message with no colon leaves tokens with one
						// element.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError: // An attempted concurrency update failed because the original updatedBy date value did not match the current updatedBy column.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			throw new RepositoryFailureException(ex);
		}
	}
}
