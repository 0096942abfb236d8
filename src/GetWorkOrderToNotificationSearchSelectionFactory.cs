/*
 * Carries the ten search arguments from the repository to the GetWorkOrderToNotificationSearch
 * stored procedure. The repository builds a GetWorkOrderToNotificationSearchIdentity from its
 * method arguments, and the selection factory copies each property into a parameter of the same
 * name in lower camel case. The mapper reverses that naming, so a validation error raised by the
 * procedure can be reported against the property. Every filter can be null, and paging and sort
 * order travel in the same object.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetWorkOrderToNotificationSearchIdentity
	{
		/// <summary>
		/// The constructor only copies its arguments and never checks or defaults a value, so nulls
		/// are passed on to the command as they are.
		/// </summary>
		public GetWorkOrderToNotificationSearchIdentity(int? workOrderToNotificationID, string belongsTo, string recordID, int? statusID, string detail, int? flags, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
			WorkOrderToNotificationID = workOrderToNotificationID;
			BelongsTo = belongsTo;
			RecordID = recordID;
			StatusID = statusID;
			Detail = detail;
			Flags = flags;
			Active = active;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		
		public int? WorkOrderToNotificationID
		{
			get; set;
		}
		
		public string BelongsTo
		{
			get; set;
		}
		
		public string RecordID
		{
			get; set;
		}
		
		public int? StatusID
		{
			get; set;
		}
		
		public string Detail
		{
			get; set;
		}
		
		public int? Flags
		{
			get; set;
		}
		
		public bool? Active
		{
			get; set;
		}
		public int? CurrentPage
		{
			get; set;
		}		
		public int? PageSize
		{
			get; set;
		}		
		public string SortBy
		{
			get; set;
		}		
	}
	
	internal sealed class GetWorkOrderToNotificationSearchSelectionFactory : ISelectionFactory<GetWorkOrderToNotificationSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetWorkOrderToNotificationSearchSelectionFactory()
		{}
		
		public DbCommand ConstructSelectCommand(Database db, GetWorkOrderToNotificationSearchIdentity domainObject)
		{
			DbCommand selectCommand = db.GetStoredProcCommand("GetWorkOrderToNotificationSearch");
			
			// Nullable values go straight to AddInParameter, without the null branches used by the
			// insert and update factories.
			db.AddInParameter(selectCommand, "workOrderToNotificationID", System.Data.DbType.Int32, domainObject.WorkOrderToNotificationID);
			
			db.AddInParameter(selectCommand, "belongsTo", System.Data.DbType.String, domainObject.BelongsTo);
			
			db.AddInParameter(selectCommand, "recordID", System.Data.DbType.String, domainObject.RecordID);
			
			db.AddInParameter(selectCommand, "statusID", System.Data.DbType.Int32, domainObject.StatusID);
			
			db.AddInParameter(selectCommand, "detail", System.Data.DbType.String, domainObject.Detail);
			
			db.AddInParameter(selectCommand, "flags", System.Data.DbType.Int32, domainObject.Flags);
			
			db.AddInParameter(selectCommand, "active", System.Data.DbType.Boolean, domainObject.Active);
			
			// currentPage, pageSize and sortBy are passed as given, with no range check here, so a
			// zero or negative page reaches the command.
			db.AddInParameter(selectCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			
			db.AddInParameter(selectCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			
			db.AddInParameter(selectCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			
			return selectCommand;
		}
		
		/// <summary>
		/// Matching is case-sensitive: "belongsTo" maps to "BelongsTo", but "BelongsTo" falls to
		/// the default and throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "workOrderToNotificationID":
				return "WorkOrderToNotificationID";
				case "belongsTo":
				return "BelongsTo";
				case "recordID":
				return "RecordID";
				case "statusID":
				return "StatusID";
				case "detail":
				return "Detail";
				case "flags":
				return "Flags";
				case "active":
				return "Active";
				case "currentPage":
				return "CurrentPage";
				case "pageSize":
				return "PageSize";
				case "sortBy":
				return "SortBy";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
