/*
 * Builds the UpdateJobReportsDetail stored-procedure command from a JobReportsDetail. When the
 * procedure reports a validation error, it also maps the parameter names back to property names.
 * The command binds eleven parameters. The three IDs and Active always get values, while each of
 * the other seven properties is added without a value when it is null.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class JobReportsDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobReportsDetail>
	{
		public JobReportsDetailUpdateFactory() { }

		public DbCommand ConstructUpdateCommand(Database db, JobReportsDetail jobReportsDetail)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobReportsDetail");


			// JobReportsDetailID is the 64-bit key of the row being updated. JobReportsID and
			// LocationID are 32-bit, matching the widths the row factories read.
			db.AddInParameter(dbCommand, "jobReportsDetailID", DbType.Int64, jobReportsDetail.JobReportsDetailID);
			db.AddInParameter(dbCommand, "jobReportsID", DbType.Int32, jobReportsDetail.JobReportsID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, jobReportsDetail.LocationID);

			// For a null property, the overload without a value is used, so the parameter is still
			// declared with its name and type but given no value.
			if (jobReportsDetail.BelongsTo == null)
				db.AddInParameter(dbCommand, "belongsTo", DbType.String);
			else
				db.AddInParameter(dbCommand, "belongsTo", DbType.String, jobReportsDetail.BelongsTo);

			if (jobReportsDetail.RecordID == null)
				db.AddInParameter(dbCommand, "recordID", DbType.Int64);
			else
				db.AddInParameter(dbCommand, "recordID", DbType.Int64, jobReportsDetail.RecordID);

			if (jobReportsDetail.Flags == null)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, jobReportsDetail.Flags);

			db.AddInParameter(dbCommand, "active", DbType.Boolean, jobReportsDetail.Active);

			if (jobReportsDetail.CreatedOn == null)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobReportsDetail.CreatedOn);

			if (jobReportsDetail.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, jobReportsDetail.CreatedBy);

			if (jobReportsDetail.LastUpdatedOn == null)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobReportsDetail.LastUpdatedOn);

			if (jobReportsDetail.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobReportsDetail.LastUpdatedBy);

			return dbCommand;
		}

		/// <summary>
		/// This mirrors the parameter list above: each camelCase parameter name maps to its
		/// PascalCase property, for example "createdBy" becomes "CreatedBy". Any other name throws
		/// ArgumentException. A parameter added to the command must also be added here, or a
		/// validation error naming it fails during translation.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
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
				case "flags":
					return "Flags";
				case "active":
					return "Active";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
