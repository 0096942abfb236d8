/*
 * Builds the stored procedure command for the paged routing search from a search identity. It also
 * maps the procedure's parameter names back to property names for error reporting. Each identity
 * property becomes one camel-case input parameter, typed String for strings and Int32 for the
 * rest. The identity class and this method must therefore change together whenever a filter is
 * added.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkCenterRoutingSearchSelectionFactory : ISelectionFactory<GetWorkCenterRoutingSearchIdentity>, IDbToBusinessEntityNameMapper
    {


		public DbCommand ConstructSelectCommand(Database db, GetWorkCenterRoutingSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetWorkCenterRoutingSearch");
			// Nullable values are handed over as they are, so an unset filter is still added as a
			// parameter, only with a null value.
			db.AddInParameter(command, "workCenterRoutingID", DbType.Int32, domainObject.WorkCenterRoutingID);
			db.AddInParameter(command, "workCenterID", DbType.Int32, domainObject.WorkCenterID);
			db.AddInParameter(command, "workCenterTypeID", DbType.Int32, domainObject.WorkCenterTypeID);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(command, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
			db.AddInParameter(command, "routingName", DbType.String, domainObject.RoutingName);
			db.AddInParameter(command, "routingStep", DbType.Int32, domainObject.RoutingStep);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "digestCode", DbType.String, domainObject.DigestCode);
			db.AddInParameter(command, "analysisCode", DbType.String, domainObject.AnalysisCode);
			db.AddInParameter(command, "trackingProcessID", DbType.Int32, domainObject.TrackingProcessID);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

			return command;
		}

		/// <summary>
		/// Converts a camel-case parameter name from a validation error into the matching property
		/// name, for example routingName to RoutingName. The paging and sort names map to identity
		/// properties.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "workCenterRoutingID":
					return "WorkCenterRoutingID";
				case "workCenterID":
					return "WorkCenterID";
				case "workCenterTypeID":
					return "WorkCenterTypeID";
				case "routingName":
					return "RoutingName";
				case "routingStep":
					return "RoutingStep";
				case "locationID":
					return "LocationID";
				case "digestCode":
					return "DigestCode";
				case "analysisCode":
					return "AnalysisCode";
				case "trackingProcessID":
					return "TrackingProcessID";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				// flags and flagsOperator have no case, so, like any unknown name, they reach this
				// throw.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
