using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class for helping to update SQCActivity objects
	/// 
	/// </summary>
	internal class SQCActivityUpdateFactory : IUpdateFactory<SQCActivity>, IDbToBusinessEntityNameMapper
	{		
		#region IUpdateFactory Members

		/// <summary>
		/// Constructs an update command given a database object and a domain object
		/// </summary>
		/// <param name="db">A Database object to create the DbCommand from</param>
		/// <param name="sQCActivity">A SQCActivity for which an insert DbCommand object should be constructed</param>
		/// <returns>A fully initialized update DbCommand object</returns>
		public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, SQCActivity sQCActivity)
		{
			// Use default settings, no timeout defined
			var command = db.GetStoredProcCommand("UpdateSQCActivity");
			
			// The key is always supplied and is never null-checked, so an entity with an unset ID
			// updates whatever row matches its default value.
			db.AddInParameter(command, "sQCActivityID", DbType.Int64, sQCActivity.SQCActivityID);			
			// As on insert, a null property still sends the parameter without a value, so the
			// update can write nulls into those columns.
			if (sQCActivity.ChartSetID == null)
			{
				db.AddInParameter(command, "chartSetID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(command, "chartSetID", DbType.Int64, sQCActivity.ChartSetID);
			}
			if (sQCActivity.SampleID == null)
			{
				db.AddInParameter(command, "sampleID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(command, "sampleID", DbType.Int64, sQCActivity.SampleID);
			}
			if (sQCActivity.ActivityType == null)
			{
				db.AddInParameter(command, "activityType", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "activityType", DbType.String, sQCActivity.ActivityType);
			}
			if (sQCActivity.AlertAgent == null)
			{
				db.AddInParameter(command, "alertAgent", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "alertAgent", DbType.String, sQCActivity.AlertAgent);
			}
			if (sQCActivity.AlertAgentIDs == null)
			{
				db.AddInParameter(command, "alertAgentIDs", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "alertAgentIDs", DbType.String, sQCActivity.AlertAgentIDs);
			}
			if (sQCActivity.Flags == null)
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, sQCActivity.Flags);
			}
			if (sQCActivity.CreatedOn == null)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, sQCActivity.CreatedOn);
			}
			if (sQCActivity.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, sQCActivity.CreatedBy);
			}
			
			// Unlike the insert command, this one has no output parameter, so nothing is written
			// back to the entity after a save.
			return command;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Return the business entity name that a given database field is associated to
		/// </summary>
		/// <param name="dbParameter">The database field for which the business entity property is needed</param>
		/// <returns>The business entity property name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Case-sensitive; the names must match those used in the procedure's "name:message"
			// validation errors.
			switch (dbParameter)
			{
				case "sQCActivityID" : return "SQCActivityID";
				case "chartSetID" : return "ChartSetID";
				case "sampleID" : return "SampleID";
				case "activityType" : return "ActivityType";
				case "alertAgent" : return "AlertAgent";
				case "alertAgentIDs" : return "AlertAgentIDs";
				case "flags" : return "Flags";
				case "createdOn" : return "CreatedOn";
				case "createdBy" : return "CreatedBy";
				default : throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
