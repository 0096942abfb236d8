using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class for helping to insert SQCActivity objects
	/// 
	/// </summary>
	internal sealed class SQCActivityInsertFactory : IInsertFactory<SQCActivity>, IDbToBusinessEntityNameMapper
	{		
		#region IInsertFactory Members

		/// <summary>
		/// Constructs an insert command given a database object and a domain object
		/// </summary>
		/// <param name="db">A Database object to create the DbCommand from</param>
		/// <param name="sQCActivity">A SQCActivity for which an insert DbCommand object should be constructed</param>
		/// <returns>A fully initialized insert DbCommand object</returns>
		public System.Data.Common.DbCommand ConstructInsertCommand(Database db, SQCActivity sQCActivity)
		{
			// The stored procedure name and the camel-case parameter names below must match the
			// database definition, since parameters are bound by name.
			var command = db.GetStoredProcCommand("InsertSQCActivity");
			// A null property still adds the parameter, only without a value, so the procedure
			// always receives the full parameter list.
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

			// CreatedOn is sent from the entity as given; nothing here fills in a current time
			// when it is null.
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
			//
			// This is an OUT parameter
			//
			db.AddOutParameter(command, "sQCActivityID", DbType.Int64, 8);
			// The command is returned before execution; the output parameter is only readable
			// after the caller has run it.
			return command;
		}

		/// <summary>
		/// Sets the new ID (if any was given) back on to the given insert DbCommand 
		/// object.  Typically this method is called by the Data Access Components and it
		/// is not used for any other purpose.
		/// </summary>
		/// <param name="db">A Database object to use when updating the identity</param>
		/// <param name="command">The DbCommand construct in the <see cref="IInsertFactory.ConstructInsertCommand(Database, IIdentity)"/> method</param>
		/// <param name="sQCActivity">The domain entity object to updated with a new identity</param>
		public void SetNewID(Database db, System.Data.Common.DbCommand command, SQCActivity sQCActivity)
		{
			// This reads "SQCActivityID" while the output parameter was added as "sQCActivityID",
			// so the lookup relies on the provider matching parameter names without regard to
			// case.
			var newId = (Int64)db.GetParameterValue(command, "SQCActivityID");
			// Only the identity is written back; other values the procedure might set in the
			// database are not reloaded onto the entity.
			sQCActivity.SQCActivityID = newId;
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
			// Keys are the database parameter names as they appear in a validation error message;
			// the matching is case-sensitive.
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
				// An unknown parameter name becomes an ArgumentException, which replaces the
				// SqlException that was being translated.
				default : throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
