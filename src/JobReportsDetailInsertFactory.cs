/*
 * Builds the "InsertJobReportsDetail" command from a JobReportsDetail, and declares an output
 * parameter for the new key. The calls have a fixed order: ConstructInsertCommand builds the
 * command, the caller executes it, and SetNewID then reads the output from that same command and
 * writes it onto the same entity. The mapper translates the command's lower-camel parameter names,
 * including the output key, to entity properties.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that provides the mapping and database argument generation methods for the "InsertJobReportsDetail" Insert Factory.
	/// </summary>
	internal sealed class JobReportsDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail>
	{
		public JobReportsDetailInsertFactory() { }

		public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail jobReportsDetail)
		{
            //Create Command
			DbCommand command = db.GetStoredProcCommand("InsertJobReportsDetail");
            //Add Parameters
			db.AddInParameter(command, "jobReportsID", DbType.Int32, jobReportsDetail.JobReportsID);
			// JobReportsID, LocationID and Active are passed directly with no null branch, unlike
			// the values handled below.
			db.AddInParameter(command, "locationID", DbType.Int32, jobReportsDetail.LocationID);
			// When a value is missing, the overload without a value is used, so the parameter is
			// declared with its type but given no value. For example, a RecordID without a value
			// adds "recordID" as Int64 with nothing assigned.
			if (jobReportsDetail.BelongsTo == null)
			{
				db.AddInParameter(command, "belongsTo", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "belongsTo", DbType.String, jobReportsDetail.BelongsTo);
			}
			if (!jobReportsDetail.RecordID.HasValue)
			{
				db.AddInParameter(command, "recordID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(command, "recordID", DbType.Int64, jobReportsDetail.RecordID);
			}
			if (!jobReportsDetail.Flags.HasValue)
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, jobReportsDetail.Flags);
			}
			db.AddInParameter(command, "active", DbType.Boolean, jobReportsDetail.Active);
			if (!jobReportsDetail.CreatedOn.HasValue)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, jobReportsDetail.CreatedOn);
			}
			if (jobReportsDetail.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, jobReportsDetail.CreatedBy);
			}
			if (!jobReportsDetail.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, jobReportsDetail.LastUpdatedOn);
			}
			if (jobReportsDetail.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, jobReportsDetail.LastUpdatedBy);
			}
			// The new key comes back through this output parameter. Its size of 8 matches the
			// eight bytes of an Int64.
			db.AddOutParameter(command, "jobReportsDetailID", DbType.Int64, 8);
			return command;
		}

		/// <summary>
		/// Call this only after the command has executed, because the output value is filled in
		/// then. The cast to long throws if the returned value is not a boxed long, for example
		/// DBNull.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail jobReportsDetail)
		{
			long JobReportsDetailID = (long)db.GetParameterValue(command, "JobReportsDetailID");
			jobReportsDetail.JobReportsDetailID = JobReportsDetailID;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers the eleven parameter names, including the output key. Matching is
			// case-sensitive, so "Flags" throws while "flags" yields "Flags".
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
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
