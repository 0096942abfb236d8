/*
 * Exposes create, read, update, delete, search and XML-string processing for
 * WorkOrderToNotification on top of the generic Repository base. Each public method creates the
 * matching command and row factories, hands them to a base Find, FindOne, Add, Save or Remove
 * call, and sends any SqlException to HandleSqlException. That helper always throws, turning
 * database errors into repository exceptions and using the factory's name mapper to name the
 * entity property involved. Exceptions other than SqlException pass through untouched.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class WorkOrderToNotificationRepository : Repository<WorkOrderToNotification>
	{
		public WorkOrderToNotificationRepository(string databaseName)
			: base(databaseName)
		{
		}
		
		public List<WorkOrderToNotification> GetAllFromWorkOrderToNotification()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWorkOrderToNotificationSelectionFactory();
			try
			{
				NullableIdentity tmp = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromWorkOrderToNotificationFactory(), tmp);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, selectionFactory);
			}
			// HandleSqlException always throws, so this return is never reached. It is there
			// because the compiler cannot see that and requires every path to return a value.
			return new List<WorkOrderToNotification>();
		}
		
		public WorkOrderToNotification GetWorkOrderToNotificationByWorkOrderToNotificationID(int WorkOrderToNotificationIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetWorkOrderToNotificationByWorkOrderToNotificationIDSelectionFactory();
			
			try
			{
				return FindOne(selectionFactory, new GetWorkOrderToNotificationByWorkOrderToNotificationIDFactory(), WorkOrderToNotificationIDField);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, selectionFactory);
			}
			return new WorkOrderToNotification();
		}
		
		public List<WorkOrderToNotification> GetWorkOrderToNotificationSearch(int? workOrderToNotificationID, string belongsTo, string recordID, int? statusID, string detail, int? flags, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetWorkOrderToNotificationSearchIdentity> selectionFactory = new GetWorkOrderToNotificationSearchSelectionFactory();
			
			try
			{
				// Every argument is copied unchanged into the identity object that the search
				// selection factory reads.
				GetWorkOrderToNotificationSearchIdentity tmp = new GetWorkOrderToNotificationSearchIdentity(workOrderToNotificationID, belongsTo, recordID, statusID, detail, flags, active, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetWorkOrderToNotificationSearchFactory(), tmp);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, selectionFactory);
			}
			return new List<WorkOrderToNotification>();
		}
		
		public void Add(WorkOrderToNotification workOrderToNotification)
		{
			WorkOrderToNotificationInsertFactory workOrderToNotificationInsertFactory = new WorkOrderToNotificationInsertFactory();
			try
			{
				this.Add(workOrderToNotificationInsertFactory, workOrderToNotification);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, workOrderToNotificationInsertFactory);
			}
		}
		
		
		public void Remove(int WorkOrderToNotificationID)
		{
			IDeleteFactory<int> deleteFactory = new WorkOrderToNotificationDeleteFactory();
			
			try
			{
				Remove(deleteFactory, WorkOrderToNotificationID);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, deleteFactory);
			}
		}
		
		
		public void Save(WorkOrderToNotification workOrderToNotification)
		{
			WorkOrderToNotificationUpdateFactory workOrderToNotificationUpdateFactory = new WorkOrderToNotificationUpdateFactory();
			try
			{
				this.Save(workOrderToNotificationUpdateFactory, workOrderToNotification);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, workOrderToNotificationUpdateFactory);
			}
		}		
		
		public List<WorkOrderToNotification> ProcessManyWorkOrderToNotificationXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyWorkOrderToNotificationXMLSelectionFactory();
			
			try
			{
				return Find(selectionFactory, new ProcessManyWorkOrderToNotificationXMLFactory(), itemXML);
			}
			catch (SqlException exception)
			{
				HandleSqlException(exception, selectionFactory);
			}
			return new List<WorkOrderToNotification>();
		}
		
		/// <summary>
		/// Every path ends in a throw. Only user-raised errors are inspected further: a validation
		/// state becomes a RepositoryValidationException, a concurrency state becomes a
		/// ConcurrencyViolationException, and any other state or error number falls through to
		/// RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
					// The first error's message is expected as name:text. For "belongsTo:must not
					// be empty" from an insert, the insert factory maps belongsTo to BelongsTo,
					// and the text after the colon becomes the message. Text after a second colon
					// is dropped. A message without a colon makes message[1] throw
					// IndexOutOfRangeException, and an unknown name makes the mapper throw
					// ArgumentException.
					string[] message = ex.Errors[0].Message.Split(':');
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
