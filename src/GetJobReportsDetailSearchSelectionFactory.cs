/*
 * Turns a GetJobReportsDetailSearchIdentity into a command for the "GetJobReportsDetailSearch"
 * stored procedure. Each of the identity's nine properties becomes one input parameter. The mapper
 * translates those lower-camel parameter names back to the identity's PascalCase property names
 * and throws for any other name.
 */
using System;
using System.Globalization;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that provides the mapping and database argument generation methods for the "GetJobReportsDetailSearch" Select Factory.
	/// </summary>
	internal sealed class GetJobReportsDetailSearchSelectionFactory: ISelectionFactory<GetJobReportsDetailSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetJobReportsDetailSearchSelectionFactory() { }

		/// <summary>
		/// domainObject must not be null, because every one of its properties is read directly.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetJobReportsDetailSearchIdentity domainObject)
		{
            //Create Command
			DbCommand command = db.GetStoredProcCommand("GetJobReportsDetailSearch");
            //Add Parameters
			db.AddInParameter(command, "jobReportsDetailID", DbType.Int64, domainObject.JobReportsDetailID);
			// Each value is passed as is, and null values are not replaced. The DbType follows the
			// property type: Int64 for the two long IDs, Int32 for the int values, Boolean for
			// active and String for the text values.
			db.AddInParameter(command, "jobReportsID", DbType.Int32, domainObject.JobReportsID);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
			db.AddInParameter(command, "recordID", DbType.Int64, domainObject.RecordID);
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // Matching is case-sensitive. For example, "recordID" yields "RecordID", while
            // "RecordID" reaches the default branch and throws an ArgumentException naming it.
            switch (dbParameter)
            {
				case "jobReportsDetailID":
					return "JobReportsDetailID";
				case "jobReportsID":
					return "JobReportsID";
				case "locationID":
					return "LocationID";
				case "belongsTo":
					return "BelongsTo";
				case "recordID":
					return "RecordID";
				case "active":
					return "Active";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
                default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
