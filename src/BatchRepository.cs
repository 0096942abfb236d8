/*
 * Exposes Batch queries and changes by pairing each operation with factories and handing them to
 * the inherited Find, FindOne, Add, Remove or Save overloads. A selection factory builds the
 * stored-procedure command from an identity object, a domain-object factory turns rows into Batch
 * objects, and insert, delete or update factories build the write commands. Every public method
 * catches SqlException and passes it, with its factory as the name mapper, to HandleSqlException,
 * which rethrows it as a repository exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary> 
	/// This class represents repository for Batch entity.
	/// </summary>
	public sealed class BatchRepository : Repository<Batch>
	{
		public BatchRepository(string databaseName)
			: base(databaseName)
		{
		}

		/// <summary>
		/// Get All Batch details
		/// </summary>
		public List<Batch> GetAllFromBatch()
		{
			ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromBatchSelectionFactory();
			try
			{
				// No filter value is supplied here; the identity is a newly constructed
				// NullableIdentity.
				NullableIdentity id = new NullableIdentity();
				return Find(selectFactory, new GetAllFromBatchFactory(), id);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			return new List<Batch>();
		}

		/// <summary>
		/// Get Batch By Batch ID
		/// </summary>
		public Batch GetBatchByBatchID(long batchIDField)
		{
			ISelectionFactory<long> selectFactory = new GetBatchByBatchIDSelectionFactory();
			try
			{
				// FindOne takes the single long key directly as the selection argument, with no
				// identity wrapper.
				return FindOne(selectFactory, new GetBatchByBatchIDFactory(), batchIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			return new Batch();
		}

		/// <summary>
		/// Check If Batch Exists By BatchID and SchemeID
		/// </summary>
		public List<Batch> GetBatchByBatchIDAndSchemeID(long batchID, int? schemeID)
		{
			ISelectionFactory<GetBatchCustomSearchIdentity> selectFactory = new GetBatchByBatchIDAndSchemeIDSelectionFactory();
			try
			{
				// The name slot is filled with string.Empty here, whereas the name lookup below
				// fills the ID slot with null. Both lookups reuse GetAllFromBatchFactory to build
				// each row.
				GetBatchCustomSearchIdentity id = new GetBatchCustomSearchIdentity(batchID, string.Empty, schemeID);
				return Find(selectFactory, new GetAllFromBatchFactory(), id);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			return new List<Batch>();
		}
		/// <summary>
		/// Check If Batch Exists By BatchName and SchemeID
		/// </summary>
		public List<Batch> GetBatchByBatchNameAndSchemeID(string batchName, int? schemeID)
		{
			ISelectionFactory<GetBatchCustomSearchIdentity> selectFactory = new GetBatchByBatchNameAndSchemeIDSelectionFactory();
			try
			{
				GetBatchCustomSearchIdentity id = new GetBatchCustomSearchIdentity(null, batchName, schemeID);
				return Find(selectFactory, new GetAllFromBatchFactory(), id);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			return new List<Batch>();
		}

		/// <summary>
		/// Gets List Of Batch
		/// </summary>
		public List<Batch> GetBatchSearch (long? batchID, int? locationID, string prefix, string name, int? statusID, string batchStartDate, string batchFinishDate, int? batchSize, string description, int? flag
			, int? flagOperator, bool? active, long? templateBatchID, int? currentPage, int? pageSize, string sortBy, long? sampleID, int? ExPrepLabFlag, int? SchemeID, string CreatedBy, string JobName, int? DepartmentID, string MethodName, bool? IsPilotBatch, string ClientSampleNo, string runNumber)
		{
			ISelectionFactory<GetBatchSearchIdentity> selectFactory = new GetBatchSearchSelectionFactory();
			try
			{
				// All 26 search arguments are passed positionally into one identity, so their
				// order must match the GetBatchSearchIdentity constructor; the page and sort
				// values travel in the same object.
				GetBatchSearchIdentity id = new GetBatchSearchIdentity(batchID, locationID, prefix, name, statusID, batchStartDate, batchFinishDate, batchSize, description, flag
				, flagOperator, active, templateBatchID, currentPage, pageSize, sortBy, sampleID, ExPrepLabFlag, SchemeID, CreatedBy, JobName,DepartmentID, MethodName, IsPilotBatch, ClientSampleNo, runNumber);
				return Find(selectFactory, new GetBatchSearchFactory(), id);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			return new List<Batch>();
		}

		/// <summary>
		/// Add Batch To Database
		/// </summary>
		public void Add(Batch batch)
		{
			BatchInsertFactory insertFactory = new BatchInsertFactory();
			try
			{
				// Calls the inherited factory-based Add overload; the same insertFactory also
				// serves as the name mapper if the insert fails.
				Add(insertFactory, batch);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, insertFactory);
			}
		}

		/// <summary>
		/// Delete Batch From Database
		/// </summary>
		public void Remove(long batchID)
		{
			IDeleteFactory<long> deleteFactory = new BatchDeleteFactory();
			try
			{
				Remove(deleteFactory, batchID);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, deleteFactory);
			}
		}

		/// <summary>
		/// Update Batch In Database
		/// </summary>
		public void Save(Batch batch)
		{
			BatchUpdateFactory updateFactory = new BatchUpdateFactory();
			try
			{
				Save(updateFactory, batch);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, updateFactory);
			}
		}

		/// <summary>
		/// Converts a SqlException into a repository exception and throws on every path. Only
		/// errors whose Number equals SqlUserRaisedError are inspected further, with State choosing
		/// between a validation error and a concurrency violation. Any other number or state
		/// becomes RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error's message is read as parameterName:text. For "name:Name
						// is required", the mapper turns "name" into "Name", and the exception
						// carries "Name" and "Name is required"; text after a second colon is not
						// included.
						string[] parts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
