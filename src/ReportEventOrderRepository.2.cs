using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//**************************************************************************************************
	// ReportEventOrderRepository.cs
	// This file contains the definition of the ReportEventOrderRepository class.
	//**************************************************************************************************

	//*********************************************************************************************
	//	Procedure		:	ReportEventOrderRepository
	//	Description		:	
	//      ReportEventOrderRepository class derived from Repository. ReportEventOrderRepository
	//      houses all the repository methods for the ReportEventOrder entity.
	//*********************************************************************************************

	public sealed class ReportEventOrderRepository : Repository<ReportEventOrder>
	{
		//*********************************************************************************************
		//	Procedure		:	ReportEventOrderRepository
		//	Description		:	
		//      Constuct a new instance of the ReportEventOrderRepository class derived from Repository.
		//*********************************************************************************************
        public ReportEventOrderRepository(string databaseName) : base(databaseName)
		{
		}
		//*********************************************************************************************
		//	Procedure		:	GetAllFromReportEventOrder
		//	Return Value	:	
		//      List<ReportEventOrder>  - The collection of domain entities resulting from invoking the
		//          repository method.
		//*********************************************************************************************
		public List<ReportEventOrder> GetAllFromReportEventOrder()
		{
			// Each public method builds its factory before the try so that the catch can pass it
			// to HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromReportEventOrderSelectionFactory();
			try
			{
				NullableIdentity selectionParameter = new NullableIdentity();
				return base.Find<NullableIdentity>(selectionFactory, new GetAllFromReportEventOrderFactory(), selectionParameter);
			}
			catch (SqlException ex)
			{
				// HandleSqlException always throws, so the return after the catch block is not
				// reached at run time.
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ReportEventOrder>();
		}
		//*********************************************************************************************
		//	Procedure		:	GetManyReportEventOrderByIDs
		//	Parameters		:
		//      string strXMLID						- XML containing IDs to be searched for
		//      string strFieldName 				- parameter defining database ID field to be searched
		//	Return Value	:	
		//      List<ReportEventOrder>  - The collection of domain entities resulting from invoking the
		//          repository method.
		//*********************************************************************************************
		public List<ReportEventOrder> GetManyReportEventOrderByIDs(string strXMLID, string strFieldName)
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
			try
			{
				// The fourth argument is passed as an empty string.
				GetManyByIDSSearchIdentity selectionParameter = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyReportEventOrderByIDs", "");
				return base.Find<GetManyByIDSSearchIdentity>(selectionFactory, new GetManyReportEventOrderByIDsFactory(), selectionParameter);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ReportEventOrder>();
		}
		//*********************************************************************************************
		//	Procedure		:	GetReportEventOrderByReportEventOrderID
		//	Parameters		:	
		//		int ReportEventOrderIDField					- search parameter
		//	Return Value	:	
		//      ReportEventOrder ReportEventOrder	- the domain entity resulting from invoking the
		//          repository method.
		//*********************************************************************************************
		public ReportEventOrder GetReportEventOrderByReportEventOrderID(int ReportEventOrderIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetReportEventOrderByReportEventOrderIDSelectionFactory();
			try
			{
				// FindOne handles the case where no row matches; that behaviour belongs to the
				// base repository.
				return base.FindOne<int>(selectionFactory, new GetReportEventOrderByReportEventOrderIDFactory(), ReportEventOrderIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// Reached only if HandleSqlException returns, which it never does.
			return new ReportEventOrder();
		}
		//*********************************************************************************************
		//	Procedure		:	GetReportEventOrderSearch
		//	Parameters		:	
		//		int? reportEventOrderID							- search parameter
		//		int? reportEventItemID							- search parameter
		//		int? reportEventID							- search parameter
		//		int? reportBatchEventID							- search parameter
		//		short? itemOrder							- search parameter
		//		string belongsTo							- search parameter
		//		long? recordID							- search parameter
		//		int? flags							- search parameter
		//		int? currentPage							- search parameter
		//		int? pageSize							- search parameter
		//		string sortBy							- search parameter
		//	Return Value	:	
		//      List<ReportEventOrder>  - The collection of domain entities resulting from invoking the
		//          repository method.
		//*********************************************************************************************
		public List<ReportEventOrder> GetReportEventOrderSearch(int? reportEventOrderID, int? reportEventItemID, int? reportEventID, int? reportBatchEventID, short? itemOrder, string belongsTo, long? recordID, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetReportEventOrderSearchIdentity> selectionFactory = new GetReportEventOrderSearchSelectionFactory();
			try
			{
				GetReportEventOrderSearchIdentity selectionParameter = new GetReportEventOrderSearchIdentity(reportEventOrderID, reportEventItemID, reportEventID, reportBatchEventID, itemOrder, belongsTo, recordID, flags, currentPage, pageSize, sortBy);
				// A fresh search factory is built for each call, so no state is kept between
				// searches.
				return base.Find<GetReportEventOrderSearchIdentity>(selectionFactory, new GetReportEventOrderSearchFactory(), selectionParameter);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ReportEventOrder>();
		}
		//*********************************************************************************************
		//	Procedure		:	Add
		//	Parameters		:	
		//      ReportEventOrder reportEventOrder					- The ReportEventOrder to be added
		//	Return Value	:	
		//      None
		//*********************************************************************************************
		public void Add(ReportEventOrder reportEventOrder)
		{
			ReportEventOrderInsertFactory insertFactory = new ReportEventOrderInsertFactory();
			try
			{
				// After the insert runs, the generated key is written back onto the passed entity
				// through SetNewID.
				base.Add(insertFactory, reportEventOrder);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}
		//*********************************************************************************************
		//	Procedure		:	Remove
		//	Parameters		:	
		//      int ReportEventOrderID				- The identity of the ReportEventOrder to be removed
		//	Return Value	:	
		//      None
		//*********************************************************************************************
		public void Remove(int ReportEventOrderID)
		{
			IDeleteFactory<int> deleteFactory = new ReportEventOrderDeleteFactory();
			try
			{
				// Only SqlException is turned into a repository exception; any other exception
				// passes through unchanged.
				base.Remove<int>(deleteFactory, ReportEventOrderID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}
		//*********************************************************************************************
		//	Procedure		:	Save
		//	Parameters		:	
		//      ReportEventOrder reportEventOrder						- The ReportEventOrder to be saved
		//	Return Value	:	
		//      None
		//*********************************************************************************************
		public void Save(ReportEventOrder reportEventOrder)
		{
			ReportEventOrderUpdateFactory updateFactory = new ReportEventOrderUpdateFactory();
			try
			{
				// This calls the base class Save overload that takes a factory, not this public
				// method again.
				Save(updateFactory, reportEventOrder);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}
		//*********************************************************************************************
		//	Procedure		:	ProcessManyReportEventOrderXML
		//	Parameters		:
		//      string itemXML						- The XML of ReportEventOrder to be inserted or updated
		//	Return Value	:	
		//      List<ReportEventOrder>  - The collection of domain entities resulting from invoking the
		//          repository method.
		//*********************************************************************************************
		public List<ReportEventOrder> ProcessManyReportEventOrderXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyReportEventOrderXMLSelectionFactory();
			try
			{
				// Rows are both written and read by this call, so a failure partway through
				// depends on how the procedure handles transactions.
				return base.Find<string>(selectionFactory, new ProcessManyReportEventOrderXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ReportEventOrder>();
		}
		//*********************************************************************************************
		//	Procedure		:	HandleSqlException
		//	Parameters		:	
		//      SqlException ex						- The exception from the database to be rolled up into a instance of DataRepositoryException.
		//      IDbToBusinessEntityNameMapper mapper - The name mapper for the repository method.
		//	Return Value	:	
		//      None
		//	Description		:	
		//      Handle the sql exception raised by the db script invoked by the repository method.
		//*********************************************************************************************
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Error number 50000 is what SQL Server gives a RAISERROR call that passes a message
			// string; the state value then chooses how the error is translated.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
					// State 1 expects a message of the form "parameter:text", for example
					// "itemOrder:required" becomes a validation error on ItemOrder with the text
					// "required". A message with no colon makes errorDetail[1] throw
					// IndexOutOfRangeException.
					string[] errorDetail = ex.Errors[0].Message.Split(':');
					// An unknown parameter name makes the mapper throw ArgumentException instead
					// of the validation exception.
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetail[0]), errorDetail[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
					// State 2 signals a concurrency conflict and carries the database message
					// unchanged.
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Any other number or state becomes a general failure, so this method never returns
			// normally.
			throw new RepositoryFailureException(ex);
		}
	}
}
