/*
 * Exposes SampleMMT reads and writes. Each one hands the Repository base class a factory that
 * builds the command, and reads also pass a row factory that maps result rows to entities. Every
 * public method catches SqlException and passes it, together with the factory that built the
 * command, to HandleSqlException, which turns it into a repository exception. For validation
 * errors, that factory's name mapper reports which property failed.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Data.SqlClient;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	public sealed class SampleMMTRepository : Repository<SampleMMT>
	{
		public SampleMMTRepository(string databaseName) : base(databaseName)
		{
		}

		public List<SampleMMT> GetAllFromSampleMMT()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSampleMMTSelectionFactory();
			try {
				NullableIdentity nullableId = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromSampleMMTFactory(), nullableId, null);
			} catch (SqlException ex) {
				HandleSqlException(ex, selectionFactory);
			}
			// HandleSqlException throws on every path, so this return is never reached. It is here
			// only because the compiler cannot see that the handler always throws.
			return new List<SampleMMT>();
		}

		public SampleMMT GetSampleMMTBySampleID(long SampleIDField)
		{
			ISelectionFactory<long> selectionFactory = new GetSampleMMTBySampleIDSelectionFactory();
			try {
				return FindOne(selectionFactory, new GetSampleMMTBySampleIDFactory(), SampleIDField, null);
			} catch (SqlException ex) {
				HandleSqlException(ex, selectionFactory);
			}
			return new SampleMMT();
		}

		public List<SampleMMT> GetManySampleMMTBySampleIDs(string SampleIDFields)
		{
			ISelectionFactory<string> selectionFactory = new GetManySampleMMTBySampleIDsSelectionFactory();
			try {
				// The string of IDs is passed straight through to the selection factory, and rows
				// are built by the same factory as the single-ID lookup.
				return Find(selectionFactory, new GetSampleMMTBySampleIDFactory(), SampleIDFields, null);
			} catch (SqlException ex) {
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SampleMMT>();
		}
		public List<SampleMMT> GetManySampleMMTsByJobID(long jobID)
		{
			GetManySampleMMTsByJobIDSelectionFactory selectionFactory = new GetManySampleMMTsByJobIDSelectionFactory();
			try
			{
				return Find(selectionFactory, new GetSampleMMTBySampleIDFactory(), jobID, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SampleMMT>();
		}

		/// <summary>
		/// jobId is set on the search identity after it is built, so it restricts the results to
		/// that job's samples. flags is widened from int to long to fit the identity.
		/// </summary>
		public List<SampleMMT> GetSampleMMTSearch(long? jobId, string packageStatus, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetSampleMMTSearchIdentity> selectionFactory = new GetSampleMMTSearchSelectionFactory();
			try
			{
				GetSampleMMTSearchIdentity identity = new GetSampleMMTSearchIdentity(packageStatus, flags, currentPage, pageSize, sortBy);
				identity.JobID = jobId;
				return Find(selectionFactory, new GetSampleMMTSearchFactory(), identity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SampleMMT>();
		}

		public void Add(SampleMMT sampleMMT, DbTransaction dbTransaction = null)
		{
			SampleMMTInsertFactory insertFactory = new SampleMMTInsertFactory();
			try {
				// dbTransaction defaults to null and is handed unchanged to the base Add; Remove,
				// by contrast, always passes null.
				Add(insertFactory, sampleMMT, dbTransaction);
			} catch (SqlException ex) {
				HandleSqlException(ex, insertFactory);
			}
		}

		public void Remove(long SampleID)
		{
			IDeleteFactory<long> deleteFactory = new SampleMMTDeleteFactory();
			try
			{
				Remove(deleteFactory, SampleID, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}
		public void Save(SampleMMT sampleMMT, DbTransaction dbTransaction = null)
		{
			SampleMMTUpdateFactory updateFactory = new SampleMMTUpdateFactory();
			try
			{
				Save(updateFactory, sampleMMT, dbTransaction);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		public List<SampleMMT> ProcessManySampleMMTXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManySampleMMTXMLSelectionFactory();
			try {
				return Find(selectionFactory, new ProcessManySampleMMTXMLFactory(), itemXML, null);
			} catch (SqlException ex) {
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SampleMMT>();
		}

		/// <summary>
		/// Only user-raised errors are told apart by their state. A validation state splits the
		/// first error message at colons: the part before the first colon is mapped to a property
		/// name and the second part becomes the message, so that message must contain a colon. A
		/// concurrency state becomes ConcurrencyViolationException. Any other error number or state
		/// falls through to RepositoryFailureException, so this method never returns normally.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) {
				switch (ex.State) {
					case SQLServer.ErrorCodes.ValidationError://validation exception
						// Example: with the insert factory as mapper, the message weight:must be
						// set gives property Weight and text must be set. Text after a second
						// colon is dropped.
						string[] dbParameters = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(dbParameters[0]), dbParameters[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError://concurrency violation
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}

}
