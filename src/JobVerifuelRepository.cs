/*
 * Provides the public data-access operations for JobVerifuel records: several lookups, a paged
 * search, insert, included-job insert, update and delete. Each operation pairs a selection or
 * command factory with the base Repository call that runs it. Every SqlException raised inside
 * these calls is passed to HandleSqlException together with the factory that produced the command.
 * That method turns the exception into a validation, concurrency or general repository exception,
 * and uses the factory to name the entity property at fault.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class JobVerifuelRepository : Repository<JobVerifuel>
	{
		/// <summary>
		/// The database name is passed unchanged to the base Repository.
		/// </summary>
		public JobVerifuelRepository(string databaseName)
			: base(databaseName)
		{
		}
		
		public List<JobVerifuel> GetAllFromJobVerifuel()
		{
			ISelectionFactory<NullableIdentity> factory = new GetAllFromJobVerifuelSelectionFactory();
			try
			{
				NullableIdentity identity = new NullableIdentity();
				// Uses an empty NullableIdentity because the procedure behind this selection takes
				// no real key.
				return Find<NullableIdentity>(factory, new GetAllFromJobVerifuelFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			
			// HandleSqlException throws on every path, so the method's result always comes from
			// the try block or an exception.
			return new List<JobVerifuel>();
		}
		
		public JobVerifuel GetJobVerifuelByJobID(long JobIDField)
		{
			ISelectionFactory<long> factory = new GetJobVerifuelByJobIDSelectionFactory();
			try
			{
				return FindOne(factory, new GetJobVerifuelByJobIDFactory(), JobIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			
			return new JobVerifuel();
		}
		
		public List<JobVerifuel> GetManyJobVerifuelByJobIDs(string jobIDs)
		{
			ISelectionFactory<string> factory = new GetManyJobVerifuelByJobIDsSelectionFactory();
			try
			{
				// The lookup for many rows reuses the row mapper from the single-JobID lookup.
				// jobIDs is handed over as one string, and its format is left to the selection
				// factory.
				return Find(factory, new GetJobVerifuelByJobIDFactory(), jobIDs);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			
			return new List<JobVerifuel>();
		}
		
		public List<JobVerifuel> GetJobVerifuelSearch(string jobName, int? clientID, int? lab, DateTime? bunkerDateFrom, DateTime? bunkerDateTo, int? portID, int? sampleType, string sealNumber, string supplier, int? jobStatusID, int? sampleStatusID, string installationID, string imoNumber, string shipName, string contractName, int? currentPage, int? pageSize, string sortBy, string MultipleJobStatusIds, string MultipleWorkTypeIds, string MultipleSampleStatusIds, string multipleLocationIds, int? flags, int? flagsOperator, string multipleJobPriorityStatusIds)
		{
			ISelectionFactory<GetJobVerifuelSearchIdentity> factory = new GetJobVerifuelSearchSelectionFactory();
			try
			{
				// All search filters, paging and sorting values are wrapped into one identity
				// object, and their order must match its constructor. Null values are passed on
				// unchanged.
				GetJobVerifuelSearchIdentity identity = new GetJobVerifuelSearchIdentity(jobName, clientID, lab, bunkerDateFrom, bunkerDateTo, portID, sampleType, sealNumber, supplier, jobStatusID, sampleStatusID, installationID, imoNumber, shipName, contractName, currentPage, pageSize, sortBy, MultipleJobStatusIds, MultipleWorkTypeIds, MultipleSampleStatusIds, multipleLocationIds, flags, flagsOperator, multipleJobPriorityStatusIds);
				return Find<GetJobVerifuelSearchIdentity>(factory, new GetBunkJobVerifuelSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			
			return new List<JobVerifuel>();
		}
		
		public void Add(JobVerifuel jobVerifuel)
		{
			JobVerifuelInsertFactory factory = new JobVerifuelInsertFactory();
			try
			{
				// The base Add gets the insert factory from the other file. If the database raises
				// a validation error, the same factory maps the parameter name back to a property.
				Add(factory, jobVerifuel);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		
		public void Remove(long JobID)
		{
			IDeleteFactory<long> factory = new JobVerifuelDeleteFactory();
			try
			{
				Remove(factory, JobID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		
		public void Save(JobVerifuel jobVerifuel)
		{
			JobVerifuelUpdateFactory factory = new JobVerifuelUpdateFactory();
			try
			{
				Save(factory, jobVerifuel);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		
		public List<JobVerifuel> ProcessManyJobVerifuelXML(string itemXML)
		{
			ISelectionFactory<string> factory = new ProcessManyJobVerifuelXMLSelectionFactory();
			try
			{
				return Find(factory, new ProcessManyJobVerifuelXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			
			return new List<JobVerifuel>();
		}
		
		/// <summary>
		/// Splits errors by number and state. A user-raised error with the validation state must
		/// have a message such as "fleetID:value required". That example splits on ':' into
		/// "fleetID", mapped to "FleetID", and "value required". A message with no colon makes
		/// tokens[1] throw IndexOutOfRangeException. A user-raised error with the concurrency state
		/// becomes a ConcurrencyViolationException. Any other user-raised state, or any other error
		/// number, falls through to RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						string[] tokens = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			
			throw new RepositoryFailureException(ex);
		}
		
		
		public void AddIncludedJob(JobVerifuel jobVerifuel)
		{
			// Uses a separate insert factory from Add, so its parameters and error-name mapping
			// come from that factory.
			JobVerifuelInsertIncludedJobFactory factory = new JobVerifuelInsertIncludedJobFactory();
			try
			{
				Add(factory, jobVerifuel);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		
		
		public JobVerifuel GetJobVerifuelByJobIDWithDetail(long JobIDField)
		{
			ISelectionFactory<long> factory = new GetJobVerifuelAndDetailByJobIDSelectionFactory();
			try
			{
				// Uses its own selection and row-mapping factories, separate from
				// GetJobVerifuelByJobID, although both take the same long key.
				return FindOne(factory, new GetJobVerifuelAndDetailByJobIDFactory(), JobIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			
			return new JobVerifuel();
		}
	}
}
