/*
 * Builds the UpdateTransactionLogEvent stored-procedure command from a TransactionLogEvent, and
 * maps that command's parameter names back to entity property names. ConstructUpdateCommand adds
 * the ID and ten more input parameters. For each nullable field it chooses between the
 * AddInParameter overload with a value and the one without. MapDbParameterToBusinessEntityProperty
 * is the reverse table that the repository's HandleSqlException uses when the database reports a
 * validation error naming one of these parameters.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is used to create a db command for updating an TransactionLogEvent.
	/// </summary>
	internal class TransactionLogEventUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<TransactionLogEvent>
	{
		/// <summary>
		/// This creates a db specific command for updating a TransactionLogEvent.
		/// </summary>
		/// <param name="db">The db to create the command for.</param>
		/// <param name="transactionLogEvent">The TransactionLogEvent to update.</param>
		/// <returns>The command for the update method to use for the save.</returns>

		public DbCommand ConstructUpdateCommand
		(
			Database db,
			TransactionLogEvent transactionLogEvent
		)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateTransactionLogEvent");

			// The key is added unconditionally because it selects the row being updated. It is the
			// only parameter without a null branch.
			db.AddInParameter(command, "transactionLogEventID", DbType.Int64, transactionLogEvent.TransactionLogEventID);
			// Each field is added in both branches, so the command always carries all eleven
			// parameters whichever properties are null. Only whether a value is attached differs.
			if (transactionLogEvent.BelongTo == null)
			{
				db.AddInParameter(command, "belongTo", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "belongTo", DbType.String, transactionLogEvent.BelongTo);
			}
			if (transactionLogEvent.RecordID == null)
			{
				db.AddInParameter(command, "recordID", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "recordID", DbType.String, transactionLogEvent.RecordID);
			}
			if (transactionLogEvent.EventMessage == null)
			{
				db.AddInParameter(command, "eventMessage", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "eventMessage", DbType.String, transactionLogEvent.EventMessage);
			}
			if (transactionLogEvent.LogLevel == null)
			{
				db.AddInParameter(command, "logLevel", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "logLevel", DbType.String, transactionLogEvent.LogLevel);
			}
			// A null OutCome adds the Boolean parameter without a value rather than passing false.
			if (transactionLogEvent.OutCome == null)
			{
				db.AddInParameter(command, "outCome", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "outCome", DbType.Boolean, transactionLogEvent.OutCome);
			}
			if (transactionLogEvent.Flags == null)
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, transactionLogEvent.Flags);
			}
			if (transactionLogEvent.CreatedOn == null)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, transactionLogEvent.CreatedOn);
			}
			if (transactionLogEvent.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, transactionLogEvent.CreatedBy);
			}
			if (transactionLogEvent.LastUpdatedOn == null)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, transactionLogEvent.LastUpdatedOn);
			}
			if (transactionLogEvent.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, transactionLogEvent.LastUpdatedBy);
			}

			return command;
		}

		/// <summary>
		/// Turns the db parameter name into a business entity name.
		/// </summary>
		/// <param name="dbParameter">The database parameter name to convert.</param>
		/// <returns>A business entity name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The case labels must match the parameter names above exactly, including case. For
			// example, HandleSqlException splits a message starting with belongTo: on the colon,
			// giving belongTo, which maps to BelongTo. BelongTo, or belongTo with a leading space,
			// would fall to the default and throw.
			switch (dbParameter)
			{
				case "transactionLogEventID":
					return "TransactionLogEventID";
				case "belongTo":
					return "BelongTo";
				case "recordID":
					return "RecordID";
				case "eventMessage":
					return "EventMessage";
				case "logLevel":
					return "LogLevel";
				case "outCome":
					return "OutCome";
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
				// An unknown name throws ArgumentException carrying that name. So a validation
				// error for a parameter not listed here surfaces as this exception instead of a
				// RepositoryValidationException.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
