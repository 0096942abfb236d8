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
	// ReportEventOrderInsertFactory.cs
	// This file contains the implementation of the InsertReportEventOrder method.
	//**************************************************************************************************

	//*********************************************************************************************
	//	Procedure		:	ReportEventOrderInsertFactory
	//	Description		:	
	//      Creates an instance of DbCommand for invoking the InsertReportEventOrder repository method.
	//*********************************************************************************************
	internal sealed class ReportEventOrderInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ReportEventOrder>
	{
		//*********************************************************************************************
		//	Procedure		:	constructInsertCommand
		//	Parameters		:	
		//		Database db						- a database object to construct the DbCommand
		//		ReportEventOrder reportEventOrder	- the ReportEventOrder being inserted.
		//	Return Value	:	
		//		DbCommand						- the constructed DbCommand instance
		//	
		//	Description		:	
		//      Constructs an instance of DbCommand for invoking the InsertReportEventOrder 
		//      repository method.
		//*********************************************************************************************
		public DbCommand ConstructInsertCommand(Database db, ReportEventOrder reportEventOrder)
		{
			// The three IDs below are added without a null check, while every optional field after
			// them goes through an explicit null branch.
			DbCommand command = db.GetStoredProcCommand("InsertReportEventOrder");

			db.AddInParameter(command, "reportEventItemID", DbType.Int32, reportEventOrder.ReportEventItemID);
			db.AddInParameter(command, "reportEventID", DbType.Int32, reportEventOrder.ReportEventID);
			db.AddInParameter(command, "reportBatchEventID", DbType.Int32, reportEventOrder.ReportBatchEventID);
			// When a value is null the parameter is added with no value, so the procedure receives
			// it as null or falls back to its own default.
			if (reportEventOrder.ItemOrder == null)
				db.AddInParameter(command, "itemOrder", DbType.Int16);
			else
				db.AddInParameter(command, "itemOrder", DbType.Int16, reportEventOrder.ItemOrder);
			if (reportEventOrder.BelongsTo == null)
				db.AddInParameter(command, "belongsTo", DbType.String);
			else
				db.AddInParameter(command, "belongsTo", DbType.String, reportEventOrder.BelongsTo);
			if (reportEventOrder.RecordID == null)
				db.AddInParameter(command, "recordID", DbType.Int64);
			else
				db.AddInParameter(command, "recordID", DbType.Int64, reportEventOrder.RecordID);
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
			if (reportEventOrder.CreatedBy == null)
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, reportEventOrder.CreatedBy);
			// CreatedOn and LastUpdatedOn are sent by the caller; nothing here fills them in.
			if (reportEventOrder.CreatedOn == null)
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, reportEventOrder.CreatedOn);
			if (reportEventOrder.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, reportEventOrder.LastUpdatedBy);
			if (reportEventOrder.LastUpdatedOn == null)
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, reportEventOrder.LastUpdatedOn);
			// The new key comes back through a 4-byte output parameter; its name must match the
			// one SetNewID reads.
			db.AddOutParameter(command, "reportEventOrderID", DbType.Int32, 4);
			return command;
		}

		//*********************************************************************************************
		//	Procedure		:	SetNewID
		//	Parameters		:	
		//		Database db						- a database object to construct the DbCommand
		//		DbCommand command				- the DbCommand that was invoked
		//		ReportEventOrder reportEventOrder		- the object that had been inserted.
		//	Return Value	:	
		//		None							
		//	
		//	Description		:	
		//		Set the new value for ReportEventOrderID in the database, an integer that is
		//		created when the database calls insert. Typically this would be a autoincrement
		//		or sequence value.
		//*********************************************************************************************
		public void SetNewID(Database db, DbCommand command, ReportEventOrder reportEventOrder)
		{
			// The output parameter was added as reportEventOrderID but is read back as
			// ReportEventOrderID. The cast to int throws if the procedure leaves the value as
			// DBNull.
			reportEventOrder.ReportEventOrderID = (int)db.GetParameterValue(command, "ReportEventOrderID");
		}

		/// <summary>
		/// Covers every insert parameter, including the output key, so a validation error on any of
		/// them can name a property.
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
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}				
		}
	}
}
