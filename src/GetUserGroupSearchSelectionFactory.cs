/*
 * Turns a GetUserGroupSearchIdentity into the command for the GetUserGroupSearch procedure, adding
 * one input for each identity property. When a validation error names a procedure parameter, it
 * maps that name back to the property name. The two halves must stay in step: a parameter added in
 * ConstructSelectCommand but missing from the switch would turn that error into an
 * ArgumentException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;

	using Microsoft.Practices.EnterpriseLibrary.Data;

	using BraveNor.LIMS.DAL.DataAccess.Generic;

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Blocker Code Smell", "S2437", Justification = "Integration with legacy SPs")]
	internal sealed class GetUserGroupSearchSelectionFactory : ISelectionFactory<GetUserGroupSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Info Code Smell", "S2360", Justification = "Needed by LLBLGen")]
		public GetUserGroupSearchSelectionFactory()
		{}

		#region ISelectionFactory Members

		/// <summary>
		/// All ten parameters are always added in this order, whether or not the identity property
		/// is null. Null values are passed as the value itself, rather than through the value-less
		/// overload that the insert and update factories use.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetUserGroupSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetUserGroupSearch");

			db.AddInParameter(dbCommand, "locationID",  System.Data.DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "groupName",  System.Data.DbType.String, domainObject.GroupName);
			db.AddInParameter(dbCommand, "groupDescription",  System.Data.DbType.String, domainObject.GroupDescription);
			db.AddInParameter(dbCommand, "active",  System.Data.DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags",  System.Data.DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "lastUpdatedOn",  System.Data.DbType.DateTime, domainObject.LastUpdatedOn);
			db.AddInParameter(dbCommand, "createdOn",  System.Data.DbType.DateTime, domainObject.CreatedOn);
			db.AddInParameter(dbCommand, "currentPage",  System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize",  System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy",  System.Data.DbType.String, domainObject.SortBy);
			return dbCommand;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is exact and case-sensitive. For example, "groupName" maps to GroupName,
			// but "GroupName" falls through to the default case and throws.
			switch (dbParameter)
			{
				case "locationID":
					return "LocationID";
				case "groupName":
					return "GroupName";
				case "groupDescription":
					return "GroupDescription";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "createdOn":
					return "CreatedOn";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(GenericResources.InvalidParameterName.FormattedWith(), dbParameter);
			}
		}
		#endregion
	}
}
