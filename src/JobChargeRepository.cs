/*
 * Provides job-charge reads and writes on top of the generic Repository base. Each operation is
 * paired with the factory that builds its stored procedure command and, for reads, the factory
 * that turns rows into JobCharge objects. Every method catches only SqlException and passes it to
 * HandleSqlException along with the command factory, which also serves as the name mapper for
 * validation errors. Exceptions of any other type pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class JobChargeRepository : Repository<JobCharge>
	{
		public JobChargeRepository(string databaseName)
			: base(databaseName)
		{
		}

		public List<JobCharge> GetAllFromJobCharge()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobChargeSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				return this.Find<NullableIdentity>(selectionFactory, new GetAllFromJobChargeFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<JobCharge>();
		}
		public JobCharge GetJobChargeByJobChargeID(int JobChargeIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetJobChargeByJobChargeIDSelectionFactory();
			try
			{
                return this.FindOne<int>(selectionFactory, new GetJobChargeByJobChargeIDFactory(),  JobChargeIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new JobCharge();
		}

		public List<JobCharge> GetJobChargeSearch(int? jobChargeID, long? jobID, int? costItemID, int? locationId, int? invoiceID, int? invoiceGroupID, string belongsTo, string recordID, string description, DateTime? lastUpdatedOn, string lastUpdatedBy, DateTime? createdOn, string createdBy, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetJobChargeSearchIdentity> selectionFactory = new GetJobChargeSearchSelectionFactory();
			try
			{
				// The sixteen arguments are wrapped in one identity object because a selection
				// factory takes a single criteria value.
				GetJobChargeSearchIdentity identity = new GetJobChargeSearchIdentity(jobChargeID, jobID, costItemID, locationId, invoiceID, invoiceGroupID, belongsTo, recordID, description, lastUpdatedOn, lastUpdatedBy, createdOn, createdBy, currentPage, pageSize, sortBy);
				return this.Find<GetJobChargeSearchIdentity>(selectionFactory, new GetJobChargeSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<JobCharge>();
		}

		public void Add(JobCharge jobCharge)
		{
			JobChargeInsertFactory insertFactory = new JobChargeInsertFactory();
			try
			{
				this.Add(insertFactory, jobCharge);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		public void Remove(int JobChargeID)
		{
			IDeleteFactory<int> deleteFactory = new JobChargeDeleteFactory();
			try
			{
				this.Remove<int>(deleteFactory, JobChargeID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		public void Save(JobCharge jobCharge)
		{
			JobChargeUpdateFactory updateFactory = new JobChargeUpdateFactory();
			try
			{
				this.Save(updateFactory, jobCharge);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}
#region 
		public List<JobCharge> ProcessManyJobChargeXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyJobChargeXMLSelectionFactory();
			try
			{
				
				// The whole XML string goes in as a single parameter, and each row that comes back
				// becomes a JobCharge that also carries ActionRequired.
				return this.Find<string>(selectionFactory, new ProcessManyJobChargeXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<JobCharge>();
		}
#endregion
        /// <summary>
        /// Converts a SqlException into a repository exception and throws on every path. Only a
        /// user-raised error is looked at more closely, by its State: a validation error becomes
        /// RepositoryValidationException, a concurrency violation becomes
        /// ConcurrencyViolationException, and any other number or state becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on colons into a parameter name and a
                        // text; for example, "qty:must be positive" gives parameter qty, which
                        // maps to property Qty, and the text "must be positive". Only the text up
                        // to a second colon is kept. A message with no colon makes substrings[1]
                        // throw IndexOutOfRangeException, and a name the mapper does not know
                        // throws ArgumentException; in either case that exception is thrown in
                        // place of the validation exception.
                        string[] substrings = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(substrings[0]), substrings[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
	}
}
