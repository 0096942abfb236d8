using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//*********************************************************************************************
	//	Class			:	GetReportEventOrderSearchIdentity
	//	Description		:	
	//      Saves constructor parameters for query criteria which are required by the factory. 
	//*********************************************************************************************
	internal class GetReportEventOrderSearchIdentity
	{
		/// <summary>
		///     Stores the nullable parameters for GetReportEventOrderSearch method.
		/// </summary>
		public GetReportEventOrderSearchIdentity(Int32? reportEventOrderID, Int32? reportEventItemID, Int32? reportEventID, Int32? reportBatchEventID, Int16? itemOrder, String belongsTo, Int64? recordID, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
		{
			// Values are stored as given with no checks; null means the criterion is passed to the
			// procedure as null.
			ReportEventOrderID = reportEventOrderID;
			ReportEventItemID = reportEventItemID;
			ReportEventID = reportEventID;
			ReportBatchEventID = reportBatchEventID;
			ItemOrder = itemOrder;
			BelongsTo = belongsTo;
			RecordID = recordID;
			Flags = flags;
			// CurrentPage, PageSize and SortBy are paging and ordering inputs, not filters; their
			// meaning is decided by the stored procedure.
			CurrentPage = currentPage;
			PageSize = pageSize;
			// SortBy is passed through unchanged, so any check on allowed sort names has to happen
			// in the procedure.
			SortBy = sortBy;
		}

		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public Int32? ReportEventOrderID { get; set; }
		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public Int32? ReportEventItemID { get; set; }
		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public Int32? ReportEventID { get; set; }
		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public Int32? ReportBatchEventID { get; set; }
		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public Int16? ItemOrder { get; set; }
		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public String BelongsTo { get; set; }
		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public Int64? RecordID { get; set; }
		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public Int32? Flags { get; set; }
		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public Int32? CurrentPage { get; set; }
		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public Int32? PageSize { get; set; }
		/// <summary>
		///     The nullable identity parameter for GetReportEventOrderSearch method.
		/// </summary>
		public String SortBy { get; set; }
	}
}
