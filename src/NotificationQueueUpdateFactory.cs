/*
 * Builds the UpdateNotificationQueue stored procedure command from a NotificationQueue, and names
 * its parameters for error reporting. The row to change is chosen by notificationQueueID, which is
 * added first. The other twelve fields follow in the same order and with the same null handling as
 * NotificationQueueInsertFactory, so the two lists have to be kept in step. The repository's Save
 * passes this factory to the base Save and, on a SqlException, passes a new instance to
 * HandleSqlException.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class NotificationQueueUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.NotificationQueue>
	{
		public NotificationQueueUpdateFactory()
		{ }
		public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.NotificationQueue notificationQueue)
		{
			// updates the specified BraveNor.LIMS.DAL.BusinessEntities.NotificationQueue row into the database
			DbCommand cmd = db.GetStoredProcCommand("UpdateNotificationQueue");
			// The key is added with no null check, unlike every field after it. It is an input
			// here rather than the output parameter the insert uses, and no new ID is read back.
			db.AddInParameter(cmd, "notificationQueueID", DbType.Int64, notificationQueue.NotificationQueueID);

			// A null field still gets a parameter through the overload without a value, so the
			// procedure always receives all thirteen inputs.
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
			
			// CreatedBy and CreatedOn are sent on every update too, so whatever the object holds
			// for them goes to the procedure along with the changed fields.
			if (notificationQueue.CreatedBy == null) {
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else {
				db.AddInParameter(cmd, "createdBy", DbType.String, notificationQueue.CreatedBy);
			}
			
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
			
			return cmd; 
		}

		/// <summary>
		/// This is the same table as the insert factory's mapper. HandleSqlException splits a
		/// validation message on ':' and looks up the part before the first colon here; for
		/// example, "flags:..." gives Flags, and an unlisted name throws ArgumentException.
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
