/*
 * Builds the GetTrackingProcessTemplateSearch command from a
 * GetTrackingProcessTemplateSearchIdentity, with one input parameter per property. It maps the
 * camel-cased parameter names back to entity property names when the repository's
 * HandleSqlException turns a validation error into an exception.
 */
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetTrackingProcessTemplateSearchSelectionFactory : ISelectionFactory<GetTrackingProcessTemplateSearchIdentity>
	{		
		/// <summary>
		/// All nine parameters are added even when their values are null, so the command always
		/// carries the full set. Whatever a null filter or paging value means is left to the
		/// procedure.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetTrackingProcessTemplateSearchIdentity domainObject)
		{
									DbCommand cmd = db.GetStoredProcCommand("GetTrackingProcessTemplateSearch");
									db.AddInParameter(cmd, "trackingProcessTemplateAutoID", DbType.Int32, domainObject.TrackingProcessTemplateAutoID);
									db.AddInParameter(cmd, "trackingProcessTemplateID", DbType.Int32, domainObject.TrackingProcessTemplateID);
									db.AddInParameter(cmd, "trackingProcessID", DbType.Int32, domainObject.TrackingProcessID);
									db.AddInParameter(cmd, "trackingChildProcessID", DbType.Int32, domainObject.TrackingChildProcessID);
									db.AddInParameter(cmd, "trackingProcessTemplateName", DbType.String, domainObject.TrackingProcessTemplateName);
									db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
									// currentPage, pageSize and sortBy are sent alongside the
									// filters; this class does no paging or sorting of its own.
									db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
									db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
									db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
									return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
									// Names are matched case-sensitively, so only the camel-cased
									// forms used above are recognised. For example, "locationID"
									// maps to "LocationID", while "LocationID" throws
									// ArgumentException.
									switch (dbParameter)
									{
										case "trackingProcessTemplateAutoID":
											return "TrackingProcessTemplateAutoID";
										case "trackingProcessTemplateID":
											return "TrackingProcessTemplateID";
										case "trackingProcessID":
											return "TrackingProcessID";
										case "trackingChildProcessID":
											return "TrackingChildProcessID";
										case "trackingProcessTemplateName":
											return "TrackingProcessTemplateName";
										case "locationID":
											return "LocationID";
										case "currentPage":
											return "CurrentPage";
										case "pageSize":
											return "PageSize";
										case "sortBy":
											return "SortBy";
										default:
											throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
									}
		}
	}
}
