/*
 * Builds the UpdateReportEventOrder stored procedure call from a ReportEventOrder and maps
 * database parameter names to entity property names. The repository's Save creates this factory
 * and passes it with the entity to the base Save. On a SqlException, Save hands the factory to
 * HandleSqlException so that a validation error can name the offending property. Unlike the insert
 * factory, this one sends the row's own ReportEventOrderID as an input and adds no output
 * parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Resources;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//**************************************************************************************************
	// ReportEventOrderUpdateFactory.cs
	// This file contains the implementation of the UpdateReportEventOrder method.
	//**************************************************************************************************

	//*********************************************************************************************
	//	Procedure		:	ReportEventOrderUpdateFactory
	//	Description		:	
	//      Creates an instance of DbCommand for invoking the UpdateReportEventOrder repository method.
	//*********************************************************************************************
	internal class ReportEventOrderUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ReportEventOrder>
	{
		//*********************************************************************************************
		//	Procedure		:	constructUpdateCommand
		//	Parameters		:	
		//		Database db						- a database object to construct the DbCommand
		//		ReportEventOrder reportEventOrder	- the ReportEventOrder being updated.
		//	Return Value	:	
		//		DbCommand						- the constructed DbCommand instance
		//	
		//	Description		:	
		//      Constructs an instance of DbCommand for invoking the UpdateReportEventOrder 
		//      repository method.
		//*********************************************************************************************
		public DbCommand ConstructUpdateCommand(Database db, ReportEventOrder reportEventOrder)
		{
			// The parameter names added below must match the procedure's declarations, since the
			// stored procedure binds them by name rather than by position.
			DbCommand command = db.GetStoredProcCommand("UpdateReportEventOrder");

			// The identifier and the three related IDs are added directly without a null branch.
			// Every later property chooses between two AddInParameter overloads.
			db.AddInParameter(command, "reportEventOrderID", DbType.Int32, reportEventOrder.ReportEventOrderID);
			db.AddInParameter(command, "reportEventItemID", DbType.Int32, reportEventOrder.ReportEventItemID);
			db.AddInParameter(command, "reportEventID", DbType.Int32, reportEventOrder.ReportEventID);
			db.AddInParameter(command, "reportBatchEventID", DbType.Int32, reportEventOrder.ReportBatchEventID);
			// For a null property the value-less overload is used, so no entity value is attached;
			// otherwise the value goes in with the declared DbType, for example ItemOrder 3 as
			// Int16.
			if (reportEventOrder.ItemOrder == null)
				db.AddInParameter(command, "itemOrder", DbType.Int16);
			else
				db.AddInParameter(command, "itemOrder", DbType.Int16, reportEventOrder.ItemOrder);
			if (reportEventOrder.BelongsTo == null)
				db.AddInParameter(command, "belongsTo", DbType.String);
			else
				db.AddInParameter(command, "belongsTo", DbType.String, reportEventOrder.BelongsTo);
			// RecordID uses Int64 to match its 64-bit property; a null RecordID takes the
			// value-less branch.
			if (reportEventOrder.RecordID == null)
				db.AddInParameter(command, "recordID", DbType.Int64);
			else
				db.AddInParameter(command, "recordID", DbType.Int64, reportEventOrder.RecordID);
			// SchemeName, DigestCode and ElementSymbol follow the same null rule. An empty string
			// is not null, so it is sent as a value.
			if (reportEventOrder.SchemeName == null)
				db.AddInParameter(command, "schemeName", DbType.String);
			else
				db.AddInParameter(command, "schemeName", DbType.String, reportEventOrder.SchemeName);
			if (reportEventOrder.DigestCode == null)
				db.AddInParameter(command, "digestCode", DbType.String);
			else
				db.AddInParameter(command, "digestCode", DbType.String, reportEventOrder.DigestCode);
			if (reportEventOrder.ElementSymbol == null)
				db.AddInParameter(command, "elementSymbol", DbType.String);
			else
				db.AddInParameter(command, "elementSymbol", DbType.String, reportEventOrder.ElementSymbol);
			if (reportEventOrder.Flags == null)
				db.AddInParameter(command, "flags", DbType.Int32);
			else
				db.AddInParameter(command, "flags", DbType.Int32, reportEventOrder.Flags);
			// The creation fields are sent on update too, so whatever the entity holds for
			// CreatedBy and CreatedOn reaches the procedure.
			if (reportEventOrder.CreatedBy == null)
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, reportEventOrder.CreatedBy);
			if (reportEventOrder.CreatedOn == null)
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, reportEventOrder.CreatedOn);
			if (reportEventOrder.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, reportEventOrder.LastUpdatedBy);
			// LastUpdatedOn is the last input; no output parameter follows, so nothing is read
			// back into the entity after the update.
			if (reportEventOrder.LastUpdatedOn == null)
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, reportEventOrder.LastUpdatedOn);
			// The command is returned without being executed.
			return command;
		}

		/// <summary>
		/// HandleSqlException calls this when a validation error arrives, passing the message text
		/// up to the first colon; for example, "recordID:..." gives "RecordID". There is one case
		/// for each of the fifteen parameters the command sends, and matching is case-sensitive.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "reportEventOrderID":
					return "ReportEventOrderID";
				case "reportEventItemID":
					return "ReportEventItemID";
				case "reportEventID":
					return "ReportEventID";
				case "reportBatchEventID":
					return "ReportBatchEventID";
				case "itemOrder":
					return "ItemOrder";
				case "belongsTo":
					return "BelongsTo";
				case "recordID":
					return "RecordID";
				case "schemeName":
					return "SchemeName";
				case "digestCode":
					return "DigestCode";
				case "elementSymbol":
					return "ElementSymbol";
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
				// Any other name throws ArgumentException, which then leaves HandleSqlException
				// instead of the repository's validation exception.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
