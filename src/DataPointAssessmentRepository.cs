/*
 * Runs the data-point-assessment database operations. Each public method creates a command factory
 * for one stored procedure and hands it to the inherited Repository method, along with a row
 * factory for queries. Any SqlException goes to HandleSqlException together with that same
 * factory. Every command factory also maps database parameter names back to entity property names,
 * so a validation error raised by a procedure can name the property it concerns.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class DataPointAssessmentRepository : Repository<DataPointAssessment>
	{
		#region API Functions

		public DataPointAssessmentRepository(string databaseName)
			: base(databaseName)
		{
		}

		public List<DataPointAssessment> GetAllFromDataPointAssessment()
		{
			// The factory is created before the try block so the catch block can still pass it to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> factory = new GetAllFromDataPointAssessmentSelectionFactory();
			try
			{
				// The get-all procedure takes no arguments, so an empty NullableIdentity is sent;
				// its selection factory ignores it.
				NullableIdentity nullIdentity = new NullableIdentity();
				// Find is given both the command factory and the row factory,
				// GetAllFromDataPointAssessmentFactory, which turns a reader row into an entity.
				return Find(factory, new GetAllFromDataPointAssessmentFactory(), nullIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
				return new List<DataPointAssessment>();
			}
		}

		public DataPointAssessment GetDataPointAssessmentByDataPointAssessmentID(Int64 DataPointAssessmentIDField)
		{
			ISelectionFactory<Int64> factory = new GetDataPointAssessmentByDataPointAssessmentIDSelectionFactory();
			try
			{
				// The ID itself is the selection identity;
				// GetDataPointAssessmentByDataPointAssessmentIDSelectionFactory turns it into the
				// procedure's single parameter.
				return FindOne(factory, new GetDataPointAssessmentByDataPointAssessmentIDFactory(), DataPointAssessmentIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
				return new DataPointAssessment();
			}
		}

		public List<DataPointAssessment> GetDataPointAssessmentSearch(Int64?
																												dataPointAssessmentID, 

		Int64?
		chartDataPointID, 

		Int64?
		controlLimitSetID, 

		String condition, 

		String ruleViolation, 

		Int32?
		zoneTypeID, 

		Int32?
		flags, 

		Int32?
		currentPage, 

		Int32?
		pageSize, 

		String sortBy)
		{
			// All ten search arguments may be null; they are passed through unchanged.
			ISelectionFactory<GetDataPointAssessmentSearchIdentity> factory = new GetDataPointAssessmentSearchSelectionFactory();
			try
			{
				// The constructor arguments must stay in this order: the seven filters, then
				// currentPage, pageSize and sortBy.
				GetDataPointAssessmentSearchIdentity identity = new 
 GetDataPointAssessmentSearchIdentity(dataPointAssessmentID, chartDataPointID, controlLimitSetID, condition, ruleViolation, zoneTypeID, flags, currentPage, pageSize, sortBy);
				return Find(factory, new GetDataPointAssessmentSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
				return new List<DataPointAssessment>();
			}
		}

		public void Add(DataPointAssessment dataPointAssessment)
		{
			// The factory is typed by its concrete class because it has to act both as the insert
			// command builder for base.Add and as the name mapper for HandleSqlException.
			DataPointAssessmentInsertFactory factory = new DataPointAssessmentInsertFactory();
			try
			{
				base.Add(factory, dataPointAssessment);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public void Remove(Int64 DataPointAssessmentID)
		{
			// Deletion is by ID alone; no other property of the entity is involved.
			IDeleteFactory<Int64> factory = new DataPointAssessmentDeleteFactory();
			try
			{
				base.Remove(factory, DataPointAssessmentID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public void Save(DataPointAssessment dataPointAssessment)
		{
			// The update factory sends every column of the entity, including CreatedOn and
			// CreatedBy, not only the changed ones.
			DataPointAssessmentUpdateFactory factory = new DataPointAssessmentUpdateFactory();
			try
			{
				base.Save(factory, dataPointAssessment);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public List<DataPointAssessment> ProcessManyDataPointAssessmentXML(String itemXML)
		{
			ISelectionFactory<String> factory = new ProcessManyDataPointAssessmentXMLSelectionFactory();
			try
			{
				// The XML string reaches the procedure as it is; its result rows are read by
				// ProcessManyDataPointAssessmentXMLFactory, which also fills ActionRequired.
				return Find(factory, new ProcessManyDataPointAssessmentXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
				return new List<DataPointAssessment>();
			}
		}

		#endregion

		/// <summary>
		/// Converts a SqlException into one of the repository's own exceptions. Every path ends in
		/// a throw, so this method never returns normally.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are looked at further, and of those only two states get
			// their own exception. Any other error number or state falls through to
			// RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message is split as parameter:text. For example,
						// "condition:Condition is required" with the update mapper gives property
						// "Condition" and message "Condition is required". A message with no colon
						// has no messageParts[1], and the indexer throws. Text after a second
						// colon is dropped. A name the mapper does not know makes it throw
						// ArgumentException instead.
						string[] messageParts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
