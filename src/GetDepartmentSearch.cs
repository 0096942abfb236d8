/*
 * Runs a filtered, paged and sorted department search through the GetDepartmentSearch stored
 * procedure. GetDepartmentSearchIdentity carries the six search criteria, and
 * GetDepartmentSearchSelectionFactory turns them into procedure parameters.
 * GetDepartmentSearchFactory builds a Department from each result row, including an RCount column
 * the other department readers do not read. The selection factory also maps parameter names for
 * error reporting.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetDepartmentSearchFactory : IDomainObjectFactory<Department>
	{
		public Department Construct(IDataReader reader)
		{
			Department department = new Department();
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				department.Active = reader.GetBoolean(activeOrdinal);
			}
			// RCount is read from every row alongside the department columns, so the result set
			// must contain an RCount column or GetOrdinal throws.
			int RCountOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(RCountOrdinal))
			{
				department.RCount = reader.GetInt32(RCountOrdinal);
			}
			int departmentsIDOrdinal = reader.GetOrdinal("DepartmentsID");
			if (!reader.IsDBNull(departmentsIDOrdinal))
			{
				department.DepartmentsID = reader.GetInt32(departmentsIDOrdinal);
			}
			int departmentNameOrdinal = reader.GetOrdinal("DepartmentName");
			if (!reader.IsDBNull(departmentNameOrdinal))
			{
				department.DepartmentName = reader.GetString(departmentNameOrdinal);
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				department.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				department.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				department.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				department.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				department.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			return department;
		}
	}
	/// <summary>
	/// Holds the search criteria as one value so they can travel through ISelectionFactory's single
	/// criteria argument. Null members are passed on to the procedure as they are.
	/// </summary>
	internal class GetDepartmentSearchIdentity
    {
		public GetDepartmentSearchIdentity(bool? active, int? locationID, string departmentName, int? currentPage, int? pageSize, string sortBy)
        {
			this.Active = active;
			this.LocationID = locationID;
			this.DepartmentName = departmentName;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
        }

		public bool? Active
        {
			get;
			set;
        }

		public int? LocationID
        {
			get;
			set;
        }

		public string DepartmentName
        {
			get;
			set;
        }

		/// <summary>
		/// CurrentPage and PageSize are handed to the procedure unchanged. No range check happens
		/// here, so what a null, zero or negative page means is decided by the procedure.
		/// </summary>
		public int? CurrentPage
        {
			get;
			set;
        }

		public int? PageSize
        {
			get;
			set;
        }
		public string SortBy
        {
			get;
			set;
        }
    }
	internal sealed class GetDepartmentSearchSelectionFactory : ISelectionFactory<GetDepartmentSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetDepartmentSearchIdentity> Members

		public DbCommand ConstructSelectCommand(Database db, GetDepartmentSearchIdentity domainObject)
		{
			// Every criterion is added with its value as given, nulls included, without the
			// HasValue branching used by the digest-type insert and update factories.
			DbCommand command = db.GetStoredProcCommand("GetDepartmentSearch");
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "departmentName", DbType.String, domainObject.DepartmentName);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The cases cover the department columns rather than this command's parameters.
			// currentPage, pageSize and sortBy have no case and throw ArgumentException.
			// departmentsID, createdBy, createdOn, lastUpdatedBy and lastUpdatedOn map even though
			// this command never adds them.
			switch (dbParameter)
			{
				case "active": return "Active";
				case "departmentsID": return "DepartmentsID";
				case "departmentName": return "DepartmentName";
				case "locationID": return "LocationID";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "createdBy": return "CreatedBy";
				case "createdOn": return "CreatedOn";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
    }
}
