/*
 * Builds the GetWorkCenterSearch stored-procedure command from a search identity. It adds one
 * input parameter for each of the identity's twelve properties. The mapper turns each parameter
 * name back into the matching identity property name, so a validation error from the procedure can
 * be reported against a property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkCenterSearchSelectionFactory : ISelectionFactory<GetWorkCenterSearchIdentity>
	{
		public DbCommand ConstructSelectCommand(Database db, GetWorkCenterSearchIdentity domainObject)
		{
			// Parameters use lower camel-case names, the same spelling the mapper below switches
			// on. Renaming one here without renaming the matching case would make a validation
			// error for that parameter throw ArgumentException instead.
			DbCommand storedProcedureWrapperCmd = db.GetStoredProcCommand("GetWorkCenterSearch");
			// Null criteria are passed as they are, without a separate null branch like the insert
			// factory has; the nullable value goes straight into AddInParameter.
			db.AddInParameter(storedProcedureWrapperCmd, "workCenterID", DbType.Int32, domainObject.WorkCenterID);
			db.AddInParameter(storedProcedureWrapperCmd, "workCenterName", DbType.String, domainObject.WorkCenterName);
			db.AddInParameter(storedProcedureWrapperCmd, "workCenterTypeID", DbType.Int32, domainObject.WorkCenterTypeID);
			db.AddInParameter(storedProcedureWrapperCmd, "routing", DbType.String, domainObject.Routing);
			db.AddInParameter(storedProcedureWrapperCmd, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(storedProcedureWrapperCmd, "previousWorkCenterID", DbType.Int32, domainObject.PreviousWorkCenterID);
			db.AddInParameter(storedProcedureWrapperCmd, "nextWorkCenterID", DbType.Int32, domainObject.NextWorkCenterID);
			// Active is a nullable bool, so the search can ask for active rows, inactive rows, or,
			// with null, leave that criterion out.
			db.AddInParameter(storedProcedureWrapperCmd, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(storedProcedureWrapperCmd, "capacity", DbType.Int32, domainObject.Capacity);
			db.AddInParameter(storedProcedureWrapperCmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(storedProcedureWrapperCmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(storedProcedureWrapperCmd, "sortBy", DbType.String, domainObject.SortBy);
			return storedProcedureWrapperCmd;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch is case-sensitive and covers only these twelve names; for example
			// "routing" maps to "Routing", while "Routing" or any other name throws
			// ArgumentException.
			switch(dbParameter)
			{
				case "workCenterID":
					return "WorkCenterID";
				case "workCenterName":
					return "WorkCenterName";
				case "workCenterTypeID":
					return "WorkCenterTypeID";
				case "routing":
					return "Routing";
				case "locationID":
					return "LocationID";
				case "previousWorkCenterID":
					return "PreviousWorkCenterID";
				case "nextWorkCenterID":
					return "NextWorkCenterID";
				case "active":
					return "Active";
				case "capacity":
					return "Capacity";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
