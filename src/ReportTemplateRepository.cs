using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Repository of ReportTemplate objects.
	/// </summary>
	public sealed class ReportTemplateRepository : Repository<ReportTemplate>
	{
		/// <summary>
		/// Stored for this class's own use; the base class is also given the same name.
		/// </summary>
		private string databaseName;

		#region Constructors
		/// <summary>
		/// Initializes an instance of the <see cref="ReportTemplateRepository"/> class.
		/// </summary>
		/// <param name="databaseName">
		/// The name of the database to be used for subsequent operations.  An empty string will use the default DB
		/// setting from the configuration.
		/// </param>
		public ReportTemplateRepository(string databaseName)
			: base(databaseName)
		{
			this.databaseName = databaseName;
		}
		#endregion

		#region Retrieval
		/// <summary>
		/// Returns a List of ReportTemplate business objects. These functions return a very limited set of data only. They are simple and direct lookups to be used for dropdown boxes. Look up ReportTemplate objects based on QueryParameters.
		/// </summary>
		/// <returns>
		/// A populated List collection of ReportTemplate objects.  Returns an empty list if none are found.
		/// </returns>
		/// <exception cref="RepositoryFailureException">
		/// Thrown when the underlying system fails.
		/// </exception>
		public List<ReportTemplate> GetAllFromReportTemplate()
		{
			// The factory is created outside the try so that it can also be passed to the error
			// handler as the mapper.
			ISelectionFactory<NullableIdentity> factory = new GetAllFromReportTemplateSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// The identity carries no data and only satisfies the generic selection factory
				// signature.
				return this.Find<NullableIdentity>(factory, new GetAllFromReportTemplateFactory(), nullableIdentity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			// Reached only if HandleSqlException returns, which it never does, because every path
			// in it throws.
			return new List<ReportTemplate>();
		}

		/// <summary>
		/// Returns a ReportTemplate business object.
		/// </summary>
		/// <param name="locationIDField">Index to the company unit.
		/// </param>
		/// <returns>
		/// A populated ReportTemplate object.  Returns an empty ReportTemplate object if none is found.
		/// </returns>
		/// <exception cref="RepositoryFailureException">
		/// Thrown when the underlying system fails.
		/// </exception>
		public ReportTemplate GetReportTemplateByLocationID(int locationIDField)
		{
			ISelectionFactory<int> factory = new GetReportTemplateByLocationIDSelectionFactory();
			try
			{
				// How a missing row or several matching rows are handled is left to FindOne.
				return this.FindOne<int>(factory, new GetReportTemplateByLocationIDFactory(), locationIDField, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			// As above, this return is never reached after a SqlException, because the handler
			// always throws.
			return new ReportTemplate();
		}

		/// <summary>
		/// Returns a ReportTemplate business object.
		/// </summary>
		/// <param name="reportTemplateIDField">ID of the report template.
		/// </param>
		/// <returns>
		/// A populated ReportTemplate object.  Returns an empty ReportTemplate object if none is found.
		/// </returns>
		/// <exception cref="RepositoryFailureException">
		/// Thrown when the underlying system fails.
		/// </exception>
		public ReportTemplate GetReportTemplateByReportTemplateID(int reportTemplateIDField)
		{
			ISelectionFactory<int> factory = new GetReportTemplateByReportTemplateIDSelectionFactory();
			try
			{
				return this.FindOne<int>(factory, new GetReportTemplateByReportTemplateIDFactory(), reportTemplateIDField, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			return new ReportTemplate();
		}

		/// <summary>
		/// Return a list of ReportTemplate objects.
		/// </summary>
		/// <param name="strXMLReportTemplateID">A comma separated list of IDs identifying the objects to return.</param>
		/// <param name="fieldName">Field name of the ID in the XML list (ie ReportTemplateID).</param>
		/// <returns>A list of ReportTemplate objects.</returns>
		public List<ReportTemplate> GetManyReportTemplateByIDs(string strXMLReportTemplateID, string fieldName)
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> factory = new GetManyByIDSSelectionFactory();
			try
			{
				// The ID list and field name are handed to a shared factory together with this
				// procedure's name; the last argument is an empty string.
				GetManyByIDSSearchIdentity strXMLIdentity = new GetManyByIDSSearchIdentity(strXMLReportTemplateID, fieldName, @"GetManyReportTemplateByIDs", @"");
				return this.Find<GetManyByIDSSearchIdentity>(factory, new GetManyReportTemplateByIDsFactory(), strXMLIdentity, null);
			}
			catch (SqlException ex)
			{
				// The shared factory also serves as the mapper, so validation messages are
				// translated by its rules, not this class's.
				HandleSqlException(ex, factory);
			}
			return new List<ReportTemplate>();
		}

		#endregion

		#region Persistence
		/// <summary>
		/// Add a new ReportTemplate to the database.
		/// </summary>
		/// <remarks>
		/// ReportTemplate objects that are saved to the database are made persistent at that time.
		/// </remarks>
		/// <param name="reportTemplate">The <see cref="ReportTemplate"/> to be saved.</param>
		/// <exception cref="RepositoryValidationException">
		/// Thrown when the underlying store detects validation errors.
		/// </exception>
		/// <exception cref="RepositoryFailureException">
		/// Thrown when the underlying system fails.
		/// </exception>
		public void Add(ReportTemplate reportTemplate)
		{
			ReportTemplateInsertFactory factory = new ReportTemplateInsertFactory();
			try
			{
				// After a successful insert the new ID is written back to reportTemplate through
				// the insert factory's SetNewID.
				this.Add(factory, reportTemplate, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Removes the specified ReportTemplate from the database.
		/// </summary>
		/// <param name="reportTemplateID">The reportTemplateID of the ReportTemplate to be removed.</param>
		/// <exception cref="RepositoryFailureException">
		/// Thrown when the underlying system fails.
		/// </exception>
		public void Remove(int reportTemplateID)
		{
			IDeleteFactory<int> factory = new ReportTemplateDeleteFactory();
			try
			{
				// This delete factory's mapper only knows reportTemplateID, so any other name in a
				// validation error becomes an ArgumentException.
				this.Remove<int>(factory, reportTemplateID, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Saves any changes to a ReportTemplate to the database.
		/// </summary>
		/// <param name="reportTemplate">The ReportTemplate to be saved.</param>
		/// <exception cref="RepositoryValidationException">
		/// Thrown when the underlying store detects validation errors.
		/// </exception>
		/// <exception cref="RepositoryFailureException">
		/// Thrown when the underlying system fails.
		/// </exception>
		public void Save(ReportTemplate reportTemplate)
		{
			ReportTemplateUpdateFactory factory = new ReportTemplateUpdateFactory();
			try
			{
				// Concurrency violations raised by the update procedure reach the caller as
				// ConcurrencyViolationException.
				this.Save(factory, reportTemplate, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		#endregion

		#region Finds
		/// <summary>
		/// Returns the list of items matching the search condition.
		/// </summary>
		/// <param name="active">Filter for active.
		/// </param>
		/// <param name="locationID">Filter for locationID.
		/// </param>
		/// <param name="reportFlags">Filter for Report.
		/// </param>
		/// <param name="reportFlagsOperator">Operator for Report filter.
		/// </param>
		/// <param name="description">Filter for description.
		/// </param>
		/// <param name="currentPage">Filter for currentPage.
		/// </param>
		/// <param name="pageSize">Filter for pageSize.
		/// </param>
		/// <param name="sortBy">Filter for sortBy.
		/// </param>
		/// <returns>The list of ReportTemplate matching the search condition.
		/// </returns>
		/// <exception cref="RepositoryFailureException">
		/// Thrown when the underlying system fails.
		/// </exception>
		public List<ReportTemplate> GetReportTemplateSearch(bool? active, int? locationID, int? reportFlags, int? reportFlagsOperator, string description, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetReportTemplateSearchIdentity> factory = new GetReportTemplateSearchSelectionFactory();
			try
			{
				GetReportTemplateSearchIdentity reportTemplateSearchIdentity =
					new GetReportTemplateSearchIdentity(active, locationID, reportFlags, reportFlagsOperator, description, currentPage, pageSize, sortBy);
				// Each returned object includes RCount, which comes from the search result set.
				return this.Find<GetReportTemplateSearchIdentity>(factory, new GetReportTemplateSearchFactory(), reportTemplateSearchIdentity, null);
			}
			catch (SqlException sex)
			{
				this.HandleSqlException(sex, factory );
			}
			return new List<ReportTemplate>();
		}

		#endregion

		#region HandleSqlException
		/// <summary>
		/// Generic exception handler for SQL exceptions.
		/// </summary>
		/// <param name="ex">The exception.</param>
		/// <param name="mapper">
		/// Mapper that converts from DB parameter name to business entity property name.
		/// </param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the SQL Server error number for messages raised by RAISERROR without a
			// number, so only errors raised by the procedures themselves are treated specially.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// Expects the message in the form parameter:text; a message without a
						// colon causes an IndexOutOfRangeException instead of a validation error.
						string[] errorMsgParts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(
							mapper.MapDbParameterToBusinessEntityProperty(errorMsgParts[0]), errorMsgParts[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// State 2 is treated as a concurrency conflict.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Any other error number or state is wrapped as a failure, so this method never
			// returns normally.
			throw new RepositoryFailureException(ex);
		}
		#endregion
	}
}
