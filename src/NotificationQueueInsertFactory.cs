/*
 * Builds the InsertNotificationQueue stored procedure command from a NotificationQueue, reads the
 * generated key back into the object, and names the parameters for error reporting.
 * ConstructInsertCommand adds one input parameter per field plus an Int64 output parameter. After
 * the command has run, SetNewID copies the output value into NotificationQueueID, so SetNewID must
 * not be called before execution. The repository's Add passes this factory to the base Add, and on
 * a SqlException passes a second instance to HandleSqlException for mapping.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class NotificationQueueInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.NotificationQueue>
	{
		public NotificationQueueInsertFactory()
		{ }
		public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.NotificationQueue notificationQueue)
		{
			// saves a BraveNor.LIMS.DAL.BusinessEntities.NotificationQueue row into the database
			DbCommand cmd = db.GetStoredProcCommand("InsertNotificationQueue");
			// Both branches add the parameter, so the procedure always receives all twelve inputs.
			// A null field uses the AddInParameter overload without a value instead of passing
			// null.
			if (notificationQueue.SubscriptionID == null) {
				db.AddInParameter(cmd, "subscriptionID", DbType.Int32);
			}
			else {
				db.AddInParameter(cmd, "subscriptionID", DbType.Int32, notificationQueue.SubscriptionID);
			}
			
			if (notificationQueue.BelongsTo == null) {
				db.AddInParameter(cmd, "belongsTo", DbType.String);
			}
			else {
				db.AddInParameter(cmd, "belongsTo", DbType.String, notificationQueue.BelongsTo);
			}
			
			if (notificationQueue.RecordID == null) {
				db.AddInParameter(cmd, "recordID", DbType.String);
			}
			else {
				db.AddInParameter(cmd, "recordID", DbType.String, notificationQueue.RecordID);
			}
			
			if (notificationQueue.Equation == null) {
				db.AddInParameter(cmd, "equation", DbType.String);
			}
			else {
				db.AddInParameter(cmd, "equation", DbType.String, notificationQueue.Equation);
			}
			
			if (notificationQueue.Status == null) {
				db.AddInParameter(cmd, "status", DbType.Int32);
			}
			else {
				db.AddInParameter(cmd, "status", DbType.Int32, notificationQueue.Status);
			}
			
			if (notificationQueue.IsPassed == null) {
				db.AddInParameter(cmd, "isPassed", DbType.Boolean);
			}
			else {
				db.AddInParameter(cmd, "isPassed", DbType.Boolean, notificationQueue.IsPassed);
			}
			
			if (notificationQueue.Flags == null) {
				db.AddInParameter(cmd, "flags", DbType.Int32);
			}
			else {
				db.AddInParameter(cmd, "flags", DbType.Int32, notificationQueue.Flags);
			}
			
			if (notificationQueue.CreatedBy == null) {
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else {
				db.AddInParameter(cmd, "createdBy", DbType.String, notificationQueue.CreatedBy);
			}
			
			// CreatedOn and LastUpdatedOn are sent as given, and this factory fills in no date or
			// user of its own.
			if (notificationQueue.CreatedOn == null) {
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			}
			else {
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, notificationQueue.CreatedOn);
			}
			
			if (notificationQueue.LastUpdatedBy == null) {
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			}
			else {
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, notificationQueue.LastUpdatedBy);
			}
			
			if (notificationQueue.LastUpdatedOn == null) {
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			}
			else {
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, notificationQueue.LastUpdatedOn);
			}

			if (notificationQueue.EvaluatedResult == null) {
				db.AddInParameter(cmd, "evaluatedResult", DbType.String);
			}
			else {
				db.AddInParameter(cmd, "evaluatedResult", DbType.String, notificationQueue.EvaluatedResult);
			}
			
			// The size of 8 is the byte width of an Int64. SetNewID reads this output back after
			// execution.
			db.AddOutParameter(cmd, "notificationQueueID", DbType.Int64,8);

			return cmd;    
		}

		/// <summary>
		/// The output value is unboxed straight to long, so it must hold an Int64. A DBNull value
		/// there would make the cast throw InvalidCastException.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.NotificationQueue notificationQueue)
		{
			// sets the new notificationQueue.NotificationQueueID from the output parameter
			long notificationQueueID = (long) db.GetParameterValue(command, "NotificationQueueID");
			notificationQueue.NotificationQueueID = notificationQueueID;
		}

		/// <summary>
		/// This list covers the output notificationQueueID as well as the twelve inputs, so a
		/// validation message naming any of them maps to its property. Equation and EvaluatedResult
		/// appear here but not in the search factory's list.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "notificationQueueID":
					return "NotificationQueueID";
				case "subscriptionID":
					return "SubscriptionID";
				case "belongsTo":
					return "BelongsTo";
				case "recordID":
					return "RecordID";
				case "equation":
					return "Equation";
				case "status":
					return "Status";
				case "isPassed":
					return "IsPassed";
				case "flags":
					return "Flags";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "evaluatedResult":
					return "EvaluatedResult";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
					GenericResources.InvalidParameterName),
					dbParameter);
			}
		}
	}
}
