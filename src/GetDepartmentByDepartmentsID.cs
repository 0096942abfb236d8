/*
 * Fetches departments by DepartmentsID through the GetDepartmentByDepartmentsID stored procedure.
 * The selection factory sends the integer key as the procedure's only parameter, and the
 * domain-object factory builds a Department from each row returned. The same selection factory
 * maps that one parameter name when database errors are reported.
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
	internal class GetDepartmentByDepartmentsIDFactory : IDomainObjectFactory<Department>
	{
		/// <summary>
		/// Columns are looked up by name, so the read order here, which differs from
		/// GetAllFromDepartmentFactory, has no effect. A DBNull value leaves the property
		/// untouched, and a column absent from the result makes GetOrdinal throw.
		/// </summary>
		public Department Construct(IDataReader reader)
		{
			Department department = new Department();
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				department.Active = reader.GetBoolean(activeOrdinal);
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
	internal sealed class GetDepartmentByDepartmentsIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<int> Members

		public DbCommand ConstructSelectCommand(Database db, int departmentsID)
		{
			DbCommand command = db.GetStoredProcCommand("GetDepartmentByDepartmentsID");
			// The key is sent as an Int32 exactly as given; zero or negative keys are passed
			// through without any check.
			db.AddInParameter(command, "departmentsID", DbType.Int32, departmentsID);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Returns the parameter name unchanged, lower-case first letter included; any
				// other name throws ArgumentException.
				case "departmentsID": return "departmentsID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
