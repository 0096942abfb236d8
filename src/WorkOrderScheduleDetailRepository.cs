/*
 * Exposes the read, search, insert, update, delete and XML batch operations for
 * WorkOrderScheduleDetail records. Each method pairs a command-building factory with, for reads, a
 * row-reading factory, and hands both to the base Repository methods. Any SqlException is routed
 * through HandleSqlException, with the factory serving as name mapper. HandleSqlException ends in
 * a throw on every path, so the fallback values returned after each catch are never reached at run
 * time; the compiler still requires them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class WorkOrderScheduleDetailRepository : Repository<WorkOrderScheduleDetail>
	{	
		public WorkOrderScheduleDetailRepository(string databaseName) : base(databaseName) {}

		public List<WorkOrderScheduleDetail> GetAllFromWorkOrderScheduleDetail()
		{
            var selectionFactory = new GetAllFromWorkOrderScheduleDetailSelectionFactory();
			try
			{
                // The all-rows selection takes no filter, so an empty NullableIdentity fills the
                // identity argument.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromWorkOrderScheduleDetailFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, selectionFactory);
			}

			return new List<WorkOrderScheduleDetail>();
		}

        public WorkOrderScheduleDetail GetWorkOrderScheduleDetailByWorkOrderScheduleDetailID(int WorkOrderScheduleDetailIDField)
		{
            var selectionFactory = new GetWorkOrderScheduleDetailByWorkOrderScheduleDetailIDSelectionFactory();
			try
			{
                // The integer key itself is the identity handed to FindOne.
                return FindOne(selectionFactory, new GetWorkOrderScheduleDetailByWorkOrderScheduleDetailIDFactory(), WorkOrderScheduleDetailIDField);
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, selectionFactory);
			}

			// Only satisfies the compiler, since HandleSqlException always throws.
			return new WorkOrderScheduleDetail();
		}

        public List<WorkOrderScheduleDetail> GetWorkOrderScheduleDetailSearch(Nullable<int> workOrderScheduleDetailID, string belongsTo, string recordID, Nullable<bool> isDisabled, Nullable<DateTime> isDisabledOn, string isDisabledBy, string taskCategory, Nullable<decimal> cost, string taskToPerform, Nullable<int> frequency, Nullable<int> warningPeriod, Nullable<int> gracePeriod, Nullable<int> warningGracePeriod, string sendWarningEmail, Nullable<DateTime> nextEventDate, string repetitionSetting, Nullable<int> maxRuns, Nullable<int> repetitionTypeID, Nullable<bool> active, Nullable<int> flags, Nullable<DateTime> lastRunAt, Nullable<DateTime> endDateTime, Nullable<DateTime> startDateTime, Nullable<DateTime> nextEventDateTo, Nullable<DateTime> nextEventDateFrom, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
		{
            var selectionFactory = new GetWorkOrderScheduleDetailSearchSelectionFactory();
			try
			{
                // The arguments are packed in declaration order, so this constructor call and the
                // method's parameter list must change together. In both, nextEventDateTo comes
                // before nextEventDateFrom.
                GetWorkOrderScheduleDetailSearchIdentity getWorkOrderScheduleDetailSearchIdentity = new GetWorkOrderScheduleDetailSearchIdentity(workOrderScheduleDetailID, belongsTo, recordID, isDisabled, isDisabledOn, isDisabledBy, taskCategory, cost, taskToPerform, frequency, warningPeriod, gracePeriod, warningGracePeriod, sendWarningEmail, nextEventDate, repetitionSetting, maxRuns, repetitionTypeID, active, flags, lastRunAt, endDateTime, startDateTime, nextEventDateTo, nextEventDateFrom, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetWorkOrderScheduleDetailSearchFactory(), getWorkOrderScheduleDetailSearchIdentity);
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, selectionFactory);
			}

			return new List<WorkOrderScheduleDetail>();
		}


		public void Add(WorkOrderScheduleDetail workOrderScheduleDetail) 
		{
			var factory = new WorkOrderScheduleDetailInsertFactory();
			try
			{
				// With two arguments, this call resolves to the base overload that takes a factory
				// and an entity, not to this method.
				Add(factory, workOrderScheduleDetail);
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, factory);
			}
		}

		public void Remove(int WorkOrderScheduleDetailID)
		{
			var factory = new WorkOrderScheduleDetailDeleteFactory();
			try
			{
				Remove(factory, WorkOrderScheduleDetailID);
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, factory);
			}
		}

		public void Save(WorkOrderScheduleDetail workOrderScheduleDetail)
		{
			WorkOrderScheduleDetailUpdateFactory factory = new WorkOrderScheduleDetailUpdateFactory();
			try
			{
				Save(factory, workOrderScheduleDetail);		
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, factory);
			}
		}

        public List<WorkOrderScheduleDetail> ProcessManyWorkOrderScheduleDetailXML(string itemXML)
		{
            var selectionFactory = new ProcessManyWorkOrderScheduleDetailXMLSelectionFactory();
			try
			{
                // The XML string is passed unchanged as the identity; its format is not checked
                // here.
                return Find(selectionFactory, new ProcessManyWorkOrderScheduleDetailXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, selectionFactory);
			}

			return new List<WorkOrderScheduleDetail>();
		}

		/// <summary>
		/// Only user-raised SQL errors whose State is the validation or concurrency code get a
		/// specific exception. Any other number or state falls through to
		/// RepositoryFailureException, which wraps the original.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						{
							// The first error's message must have the form "parameterName:text".
							// For example, "cost:must not be negative" splits into "cost" and
							// "must not be negative", and the mapper turns "cost" into "Cost". Any
							// text after a second colon is dropped. A message with no colon yields
							// a one-element array, so tokens[1] throws IndexOutOfRangeException.
							string[] tokens = ex.Errors[0].Message.Split(':');
							throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);
						}
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						{
							throw new ConcurrencyViolationException(ex.Message, ex);
						}
				}
			}

			throw new RepositoryFailureException(ex);
		}
	}
}
