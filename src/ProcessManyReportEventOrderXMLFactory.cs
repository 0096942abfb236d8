/*
 * Turns each row returned by the ProcessManyReportEventOrderXML stored procedure into a
 * ReportEventOrder entity. The repository's ProcessManyReportEventOrderXML sends one XML string
 * through the matching selection factory and passes this factory to the base Find, which calls
 * Construct for each returned row. Columns are found by name and copied only when they are not
 * database null, so null columns leave the new entity's defaults in place.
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
	// ProcessManyReportEventOrderXML.cs
	// This file contains the implementation of the ProcessManyReportEventOrderXML repository method.
	//**************************************************************************************************

	//*********************************************************************************************
	//	Procedure		:	ProcessManyReportEventOrderXMLFactory
	//	Description		:	
	//      Creates an instance of a ReportEventOrder given the values on the current record of the
	//      IDataReader passed in.
	//*********************************************************************************************
	internal class ProcessManyReportEventOrderXMLFactory : IDomainObjectFactory<ReportEventOrder>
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

 			// Unlike the search factory, this one reads no RCount column but does read
 			// ActionRequired, so the two factories cannot be swapped. Each fails on a result set
 			// that lacks a column it looks up by name.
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
 			// ItemOrder is read with GetInt16, so the returned column must hold a 16-bit integer.
 			int ItemOrderIndex = reader.GetOrdinal("ItemOrder");
 			if (!reader.IsDBNull(ItemOrderIndex))
 				reportEventOrder.ItemOrder = reader.GetInt16(ItemOrderIndex);
 			int BelongsToIndex = reader.GetOrdinal("BelongsTo");
 			if (!reader.IsDBNull(BelongsToIndex))
 				reportEventOrder.BelongsTo = reader.GetString(BelongsToIndex);
 			// RecordID is read with GetInt64 to fill its 64-bit property.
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
 			// Both audit timestamps are read as DateTime, and null leaves the property unset.
 			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
 			if (!reader.IsDBNull(CreatedOnIndex))
 				reportEventOrder.CreatedOn = reader.GetDateTime(CreatedOnIndex);
 			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
 			if (!reader.IsDBNull(LastUpdatedByIndex))
 				reportEventOrder.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
 			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
 			if (!reader.IsDBNull(LastUpdatedOnIndex))
 				reportEventOrder.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			// ActionRequired is the only column this factory reads beyond the search factory's
			// set; it is read as a string and copied unchanged.
			int ActionRequiredIndex = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ActionRequiredIndex))
				reportEventOrder.ActionRequired = reader.GetString(ActionRequiredIndex);
			// A row whose columns are all null still yields an entity, holding only default
			// values.
			return reportEventOrder;
		}
	}
}
