/*
 * Turns each row returned by the GetReportEventOrderSearch stored procedure into a
 * ReportEventOrder entity. The repository's GetReportEventOrderSearch passes a new instance of
 * this factory, together with the selection factory and search identity, to the base Find, which
 * calls Construct once for each record on the reader. Each column is found by name, checked for
 * database null, and copied with a typed getter. A null column leaves the property at whatever a
 * freshly constructed ReportEventOrder holds.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//**************************************************************************************************
	// GetReportEventOrderSearch.cs
	// This file contains the implementation of the GetReportEventOrderSearch repository method.
	//**************************************************************************************************

	//*********************************************************************************************
	//	Procedure		:	GetReportEventOrderSearchFactory
	//	Description		:	
	//      Creates an instance of a ReportEventOrder given the values on the current record of the
	//      IDataReader passed in.
	//*********************************************************************************************
	internal class GetReportEventOrderSearchFactory : IDomainObjectFactory<ReportEventOrder>
	{
		//*********************************************************************************************
		//	Procedure		:	Construct
		//	Parameters		:	IDataReader reader - an instance of IDataReader for reading the database's data
		//	Return Value	:	BusinessEntity	
		//	
		//	Description		:	
		//      Reads the parameters from the ReportEventOrder and returns a newly constructed
		//      ReportEventOrder instance.
		//*********************************************************************************************
		public ReportEventOrder Construct(IDataReader reader)
		{
			//Construct the Entity
			ReportEventOrder reportEventOrder = new ReportEventOrder();

 			// Column positions are looked up by name on every call, so the column order in the
 			// procedure's result set does not matter, but a missing column name makes GetOrdinal
 			// fail. RCount is read only by this factory, not by the ProcessManyReportEventOrderXML
 			// factory.
 			int RCountIndex = reader.GetOrdinal("RCount");
 			if (!reader.IsDBNull(RCountIndex))
 				reportEventOrder.RCount = reader.GetInt32(RCountIndex);
 			int ReportEventOrderIDIndex = reader.GetOrdinal("ReportEventOrderID");
 			if (!reader.IsDBNull(ReportEventOrderIDIndex))
 				reportEventOrder.ReportEventOrderID = reader.GetInt32(ReportEventOrderIDIndex);
 			int ReportEventItemIDIndex = reader.GetOrdinal("ReportEventItemID");
 			if (!reader.IsDBNull(ReportEventItemIDIndex))
 				reportEventOrder.ReportEventItemID = reader.GetInt32(ReportEventItemIDIndex);
 			int ReportEventIDIndex = reader.GetOrdinal("ReportEventID");
 			if (!reader.IsDBNull(ReportEventIDIndex))
 				reportEventOrder.ReportEventID = reader.GetInt32(ReportEventIDIndex);
 			int ReportBatchEventIDIndex = reader.GetOrdinal("ReportBatchEventID");
 			if (!reader.IsDBNull(ReportBatchEventIDIndex))
 				reportEventOrder.ReportBatchEventID = reader.GetInt32(ReportBatchEventIDIndex);
 			// ItemOrder is read with GetInt16, so the column's stored type must be a 16-bit
 			// integer for the typed getter to succeed.
 			int ItemOrderIndex = reader.GetOrdinal("ItemOrder");
 			if (!reader.IsDBNull(ItemOrderIndex))
 				reportEventOrder.ItemOrder = reader.GetInt16(ItemOrderIndex);
 			int BelongsToIndex = reader.GetOrdinal("BelongsTo");
 			if (!reader.IsDBNull(BelongsToIndex))
 				reportEventOrder.BelongsTo = reader.GetString(BelongsToIndex);
 			// RecordID is the one 64-bit value here, read with GetInt64 to match its long
 			// property.
 			int RecordIDIndex = reader.GetOrdinal("RecordID");
 			if (!reader.IsDBNull(RecordIDIndex))
 				reportEventOrder.RecordID = reader.GetInt64(RecordIDIndex);
 			int SchemeNameIndex = reader.GetOrdinal("SchemeName");
 			if (!reader.IsDBNull(SchemeNameIndex))
 				reportEventOrder.SchemeName = reader.GetString(SchemeNameIndex);
 			int DigestCodeIndex = reader.GetOrdinal("DigestCode");
 			if (!reader.IsDBNull(DigestCodeIndex))
 				reportEventOrder.DigestCode = reader.GetString(DigestCodeIndex);
 			int ElementSymbolIndex = reader.GetOrdinal("ElementSymbol");
 			if (!reader.IsDBNull(ElementSymbolIndex))
 				reportEventOrder.ElementSymbol = reader.GetString(ElementSymbolIndex);
 			int FlagsIndex = reader.GetOrdinal("Flags");
 			if (!reader.IsDBNull(FlagsIndex))
 				reportEventOrder.Flags = reader.GetInt32(FlagsIndex);
 			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
 			if (!reader.IsDBNull(CreatedByIndex))
 				reportEventOrder.CreatedBy = reader.GetString(CreatedByIndex);
 			// CreatedOn and LastUpdatedOn are read as DateTime; when either is database null, the
 			// property keeps its default from the new entity.
 			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
 			if (!reader.IsDBNull(CreatedOnIndex))
 				reportEventOrder.CreatedOn = reader.GetDateTime(CreatedOnIndex);
 			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
 			if (!reader.IsDBNull(LastUpdatedByIndex))
 				reportEventOrder.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
 			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
 			if (!reader.IsDBNull(LastUpdatedOnIndex))
 				reportEventOrder.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			// The entity is returned even when every column was null, and then it differs in
			// nothing from a new ReportEventOrder.
			return reportEventOrder;
		}
	}
}
