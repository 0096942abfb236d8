/*
 * Reads departments through the GetAllFromDepartment stored procedure, which takes no parameters.
 * The selection factory builds the command, and the domain-object factory turns each result row
 * into a Department by column name.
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
	internal class GetAllFromDepartmentFactory : IDomainObjectFactory<Department>
	{
		/// <summary>
		/// Columns are found by name, so their order in the result set does not matter, but a
		/// missing column makes GetOrdinal throw. A DBNull column is skipped, leaving that property
		/// at the value a new Department starts with.
		/// </summary>
		public Department Construct(IDataReader reader)
		{
			Department department = new Department();
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				department.Active = reader.GetBoolean(activeOrdinal);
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
			int departmentNameOrdinal = reader.GetOrdinal("DepartmentName");
			if (!reader.IsDBNull(departmentNameOrdinal))
			{
				department.DepartmentName = reader.GetString(departmentNameOrdinal);
			}
			int departmentsIDOrdinal = reader.GetOrdinal("DepartmentsID");
			if (!reader.IsDBNull(departmentsIDOrdinal))
			{
				department.DepartmentsID = reader.GetInt32(departmentsIDOrdinal);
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
	internal sealed class GetAllFromDepartmentSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members

		/// <summary>
		/// The identity argument is not read; the procedure is called with no parameters.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromDepartment");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// The command has no parameters, so there is nothing to map and every name given here
		/// throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
