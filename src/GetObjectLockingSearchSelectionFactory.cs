/*
 * Builds the GetObjectLockingSearch stored procedure command from a
 * GetObjectLockingSearchIdentity. It adds nine input parameters: six filter fields, then
 * currentPage, pageSize and sortBy. The mapper turns the lower-camel parameter names into the
 * PascalCase property names used in validation errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the structured query to execute GetObjectLockingSearch
  /// </summary>
	internal sealed class GetObjectLockingSearchSelectionFactory : ISelectionFactory<GetObjectLockingSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, GetObjectLockingSearchIdentity domainObject)
		{
			string storedProcName = "GetObjectLockingSearch";
			var dbCommandWrapper = db.GetStoredProcCommand(storedProcName);

			// Every parameter is added on every call, whether or not it is set. A null string or
			// an empty nullable value is passed as it stands rather than left out.
			db.AddInParameter(dbCommandWrapper, "belongsTo", DbType.String, domainObject.BelongsTo);
			db.AddInParameter(dbCommandWrapper, "recordID", DbType.Int64, domainObject.RecordID);
			db.AddInParameter(dbCommandWrapper, "programName", DbType.String, domainObject.ProgramName);
			db.AddInParameter(dbCommandWrapper, "isLocked", DbType.Boolean, domainObject.IsLocked);
			db.AddInParameter(dbCommandWrapper, "lockedBy", DbType.String, domainObject.LockedBy);
			db.AddInParameter(dbCommandWrapper, "lockedOn", DbType.DateTime, domainObject.LockedOn);
			db.AddInParameter(dbCommandWrapper, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommandWrapper, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommandWrapper, "sortBy", DbType.String, domainObject.SortBy);

			return dbCommandWrapper;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// A string switch is case-sensitive. For example, "lockedBy" yields "LockedBy", but
			// "LockedBy" matches no case and falls through to the ArgumentException below.
			switch (dbParameter)
			{
				case "belongsTo":
					return "BelongsTo";

				case "recordID":
					return "RecordID";

				case "programName":
					return "ProgramName";

				case "isLocked":
					return "IsLocked";

				case "lockedBy":
					return "LockedBy";

				case "lockedOn":
					return "LockedOn";

				case "currentPage":
					return "CurrentPage";

				case "pageSize":
					return "PageSize";

				case "sortBy":
					return "SortBy";
			}

			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
