/*
 * Builds the UpdateTransactionLog stored-procedure command from a TransactionLog, sending its ID
 * plus twenty-two other fields as typed input parameters, and maps each parameter name back to its
 * TransactionLog property name. The ID is added unconditionally; every other field goes through
 * one of two AddInParameter overloads, with the value when it is not null and without a value when
 * it is null, so each of the twenty-three parameters is present on every command whatever the
 * entity holds. The factory has no fields, so it keeps no state between calls, and the name mapper
 * knows exactly the twenty-three names the command adds.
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
    /// <summary>
    /// Summary description for TransactionLog.
    /// </summary>
    internal class TransactionLogUpdateFactory : IUpdateFactory<TransactionLog>
    {
		/// <summary>
		/// Empty constructor; the class holds no fields, so construction sets nothing up.
		/// </summary>
		public TransactionLogUpdateFactory()
        {
		}

        #region IUpdateFactory<TransactionLog> Members

        /// <summary>
        /// Each call creates a new command; nothing is executed here, and the entity is only read,
        /// never changed.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, TransactionLog transactionLog)
        {

            // The stored-procedure name must match the database exactly, as must every parameter
            // name added below.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateTransactionLog");
			
            // Sent as Int64 with no null branch, so its value is always passed and must fit a
            // 64-bit integer.
            db.AddInParameter(dbCommand, "transactionLogID", DbType.Int64, transactionLog.TransactionLogID);

            // A null field is still added, through the overload without a value, so the command
            // has the same parameter names whether or not the field is set.
            if (transactionLog.BelongTo == null)
            {
                db.AddInParameter(dbCommand, "belongTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongTo", DbType.String, transactionLog.BelongTo);
            }
            if (transactionLog.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String, transactionLog.RecordID);
            }
            // SourceSystemName and ExternalTransactionID are added early in the command but listed
            // last in the mapper; switch lookup does not depend on order.
            if (transactionLog.SourceSystemName == null)
            {
                db.AddInParameter(dbCommand, "sourceSystemName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sourceSystemName", DbType.String, transactionLog.SourceSystemName);
            }
            if (transactionLog.ExternalTransactionID == null)
            {
                db.AddInParameter(dbCommand, "externalTransactionID", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "externalTransactionID", DbType.String, transactionLog.ExternalTransactionID);
            }
            if (transactionLog.Description == null)
            {
                db.AddInParameter(dbCommand, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "description", DbType.String, transactionLog.Description);
            }
            if (transactionLog.Type == null)
            {
                db.AddInParameter(dbCommand, "type", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "type", DbType.String, transactionLog.Type);
            }
            // StatusID is sent as Int32; its null branch sets the same DbType, so the parameter's
            // type does not depend on whether a value is present.
            if (transactionLog.StatusID == null) 
			{
                db.AddInParameter(dbCommand, "statusID", DbType.Int32);
            }
			else
			{
                db.AddInParameter(dbCommand, "statusID", DbType.Int32, transactionLog.StatusID);
            }
            if (transactionLog.ErrorMessage == null)
            {
                db.AddInParameter(dbCommand, "errorMessage", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "errorMessage", DbType.String, transactionLog.ErrorMessage);
            }
            // Date fields use DbType.DateTime; comparing a nullable DateTime with null is true
            // only when it has no value.
            if (transactionLog.SentDate == null) 
			{
                db.AddInParameter(dbCommand, "sentDate", DbType.DateTime);
            }
			else
			{
                db.AddInParameter(dbCommand, "sentDate", DbType.DateTime, transactionLog.SentDate);
            }
            // SentCount is sent as Int16, so only values from -32768 to 32767 fit this parameter
            // type.
            if (transactionLog.SentCount == null) 
			{
                db.AddInParameter(dbCommand, "sentCount", DbType.Int16);
            }
			else
			{
                db.AddInParameter(dbCommand, "sentCount", DbType.Int16, transactionLog.SentCount);
            }
            if (transactionLog.ConfirmedDate == null) 
			{
                db.AddInParameter(dbCommand, "confirmedDate", DbType.DateTime);
            }
			else
			{
                db.AddInParameter(dbCommand, "confirmedDate", DbType.DateTime, transactionLog.ConfirmedDate);
            }
            // DivisionID is also Int16, with the same -32768 to 32767 range.
            if (transactionLog.DivisionID == null) 
			{
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            }
			else
			{
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, transactionLog.DivisionID);
            }
            if (transactionLog.MessageFormat == null)
            {
                db.AddInParameter(dbCommand, "messageFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "messageFormat", DbType.String, transactionLog.MessageFormat);
            }
            if (transactionLog.Message == null)
            {
                db.AddInParameter(dbCommand, "message", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "message", DbType.String, transactionLog.Message);
            }
            if (transactionLog.ProcessedOn == null) 
			{
                db.AddInParameter(dbCommand, "processedOn", DbType.DateTime);
            }
			else
			{
                db.AddInParameter(dbCommand, "processedOn", DbType.DateTime, transactionLog.ProcessedOn);
            }
            if (transactionLog.ProcessedBy == null)
            {
                db.AddInParameter(dbCommand, "processedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "processedBy", DbType.String, transactionLog.ProcessedBy);
            }
            // Flags is Int32 here, the same type the UnitType factories use for their flags
            // parameter.
            if (transactionLog.Flags == null) 
			{
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
			else
			{
                db.AddInParameter(dbCommand, "flags", DbType.Int32, transactionLog.Flags);
            }
            // Creation fields are sent on update too; whatever the entity holds, or no value if it
            // is null, goes to the procedure.
            if (transactionLog.CreatedOn == null) 
			{
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
			else
			{
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, transactionLog.CreatedOn);
            }
            if (transactionLog.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, transactionLog.CreatedBy);
            }
            if (transactionLog.LastUpdatedOn == null) 
			{
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
			else
			{
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, transactionLog.LastUpdatedOn);
            }
            if (transactionLog.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, transactionLog.LastUpdatedBy);
            }
            // SourceSystemID is Int64 like transactionLogID, while SourceSystemName was sent as a
            // string near the top.
            if (transactionLog.SourceSystemID == null) 
			{
                db.AddInParameter(dbCommand, "sourceSystemID", DbType.Int64);
            }
			else
			{
                db.AddInParameter(dbCommand, "sourceSystemID", DbType.Int64, transactionLog.SourceSystemID);
            }

            // The returned command carries twenty-three input parameters and no output, so there
            // is no ID to read back after an update.
            return dbCommand;
        }

        /// <summary>
        /// Translates a camelCase parameter name from this command back to the TransactionLog
        /// property name, e.g. "sentDate" gives "SentDate", so an error naming a parameter can be
        /// reported against the entity.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive; each of the twenty-three names added above has
            // a case here, in a different order, which switch lookup ignores.
            switch (dbParameter)
            {
                case "transactionLogID":
                    return "TransactionLogID";
                case "belongTo":
                    return "BelongTo";
                case "recordID":
                    return "RecordID";
                case "description":
                    return "Description";
                case "type":
                    return "Type";
                case "statusID":
                    return "StatusID";
                case "errorMessage":
                    return "ErrorMessage";
                case "sentDate":
                    return "SentDate";
                case "sentCount":
                    return "SentCount";
                case "confirmedDate":
                    return "ConfirmedDate";
                case "divisionID":
                    return "DivisionID";
                case "messageFormat":
                    return "MessageFormat";
                case "message":
                    return "Message";
                case "processedOn":
                    return "ProcessedOn";
                case "processedBy":
                    return "ProcessedBy";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "sourceSystemID":
                    return "SourceSystemID";
                case "sourceSystemName":
                    return "SourceSystemName";
                case "externalTransactionID":
                    return "ExternalTransactionID";   
                // Any other name throws ArgumentException with the unknown name as ParamName and
                // the resource string as message.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

	}
}
