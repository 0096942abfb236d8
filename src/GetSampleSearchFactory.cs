/*
 * Builds one Sample business entity from the current row of a sample search result, copying each
 * named column into the property of the same name. For every column it looks up the ordinal by
 * name, skips the assignment when the value is DBNull, and otherwise reads the value with a getter
 * typed to that column. A NULL therefore leaves the property as the new Sample set it, rather than
 * overwriting it with a default. The factory keeps no state between calls. The caller owns the
 * reader, must have positioned it on a row with Read, and calls Construct once per row.
 */
using System;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Bravenor.LIMS.DAL.DataAccess;

using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implements the generic domain-object factory contract for Sample, so an instance can be
	/// passed wherever an IDomainObjectFactory&lt;Sample&gt; is expected and reused for any number
	/// of rows.
	/// </summary>
	internal class GetSampleSearchFactory : IDomainObjectFactory<Sample>
	{

		/// <summary>
		/// Reads only the row the reader currently points at and never calls Read itself. The
		/// result set must contain every column named here, because GetOrdinal throws when a name
		/// is absent, even for a column whose value would be NULL.
		/// </summary>
		public Sample Construct(IDataReader reader)
		{
			Sample item = new Sample();

			// Ordinals are looked up by name on every call rather than cached, so the query may
			// return its columns in any order without breaking this mapping.
			int ordinalRCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordinalRCount))
			{
				// Typed getters do not widen or narrow numbers with providers such as SqlClient,
				// so this column must come back as a 32-bit integer. When it is NULL, RCount keeps
				// its initial value.
				item.RCount = reader.GetInt32(ordinalRCount);
			}

			int ordinalFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinalFlags))
			{
				// Flags is read as a 64-bit value, so the column must be bigint-sized; reading a
				// 32-bit column with GetInt64 fails with an invalid cast on providers such as
				// SqlClient.
				item.Flags = reader.GetInt64(ordinalFlags);
			}

			int ordinalLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinalLocationID))
			{
				item.LocationID = reader.GetInt32(ordinalLocationID);
			}

			int ordinalJobID = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(ordinalJobID))
			{
				// JobID and SampleID are 64-bit identifiers, while LocationID and StatusID are
				// 32-bit. Swapping the getter for one of these throws rather than converting.
				item.JobID = reader.GetInt64(ordinalJobID);
			}

			int ordinalStatusID = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(ordinalStatusID))
			{
				item.StatusID = reader.GetInt32(ordinalStatusID);
			}

			int ordinalSampleID = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(ordinalSampleID))
			{
				item.SampleID = reader.GetInt64(ordinalSampleID);
			}

			int ordinalSampleCategoryID = reader.GetOrdinal("SampleCategoryID");
			if (!reader.IsDBNull(ordinalSampleCategoryID))
			{
				item.SampleCategoryID = reader.GetInt32(ordinalSampleCategoryID);
			}

			int ordinalSampleSequence = reader.GetOrdinal("SampleSequence");
			if (!reader.IsDBNull(ordinalSampleSequence))
			{
				item.SampleSequence = reader.GetInt32(ordinalSampleSequence);
			}

			int ordinalSampleBarcode = reader.GetOrdinal("SampleBarcode");
			if (!reader.IsDBNull(ordinalSampleBarcode))
			{
				// SampleBarcode is numeric (Int64), not text, so a barcode keeps no leading zeros
				// and cannot hold letters when it passes through this column.
				item.SampleBarcode = reader.GetInt64(ordinalSampleBarcode);
			}

			int ordinalClientSampleNo = reader.GetOrdinal("ClientSampleNo");
			if (!reader.IsDBNull(ordinalClientSampleNo))
			{
				item.ClientSampleNo = reader.GetString(ordinalClientSampleNo);
			}

			int ordinalPrefix = reader.GetOrdinal("Prefix");
			if (!reader.IsDBNull(ordinalPrefix))
			{
				item.Prefix = reader.GetString(ordinalPrefix);
			}

			int ordinalSuffix = reader.GetOrdinal("Suffix");
			if (!reader.IsDBNull(ordinalSuffix))
			{
				item.Suffix = reader.GetString(ordinalSuffix);
			}

			int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinalLastUpdatedOn))
			{
				// LastUpdatedOn and the other date columns use GetDateTime. A NULL date is skipped
				// here rather than converted, so the property keeps whatever the constructor gave
				// it.
				item.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}

			int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinalLastUpdatedBy))
			{
				item.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}

			int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinalCreatedOn))
			{
				item.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}

			int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinalCreatedBy))
			{
				item.CreatedBy = reader.GetString(ordinalCreatedBy);
			}

			int ordinalJobSampleConfigurationID = reader.GetOrdinal("JobSampleConfigurationID");
			if (!reader.IsDBNull(ordinalJobSampleConfigurationID))
			{
				// JobSampleConfigurationID, CTAT and EFD are 32-bit integers copied exactly as
				// stored; nothing here interprets or range-checks them.
				item.JobSampleConfigurationID = reader.GetInt32(ordinalJobSampleConfigurationID);
			}

			int ordinalCTAT = reader.GetOrdinal("CTAT");
			if (!reader.IsDBNull(ordinalCTAT))
			{
				item.CTAT = reader.GetInt32(ordinalCTAT);
			}

			int ordinalEFD = reader.GetOrdinal("EFD");
			if (!reader.IsDBNull(ordinalEFD))
			{
				item.EFD = reader.GetInt32(ordinalEFD);
			}

			int ordinalSpecType = reader.GetOrdinal("SpecType");
			if (!reader.IsDBNull(ordinalSpecType))
			{
				// SpecType is read as text, matching the search command, which also sends its
				// specType filter as a string.
				item.SpecType = reader.GetString(ordinalSpecType);
			}

			int ordinalEstTopSize = reader.GetOrdinal("EstTopSize");
			if (!reader.IsDBNull(ordinalEstTopSize))
			{
				// EstTopSize and the other mass, tonnage, depth and size columns use GetDecimal.
				// The database columns must therefore be decimal or numeric rather than float.
				item.EstTopSize = reader.GetDecimal(ordinalEstTopSize);
			}

			int ordinalNumberOfBags = reader.GetOrdinal("NumberOfBags");
			if (!reader.IsDBNull(ordinalNumberOfBags))
			{
				item.NumberOfBags = reader.GetInt32(ordinalNumberOfBags);
			}

			int ordinalSampleStation = reader.GetOrdinal("SampleStation");
			if (!reader.IsDBNull(ordinalSampleStation))
			{
				item.SampleStation = reader.GetString(ordinalSampleStation);
			}

			int ordinalMassReceived = reader.GetOrdinal("MassReceived");
			if (!reader.IsDBNull(ordinalMassReceived))
			{
				item.MassReceived = reader.GetDecimal(ordinalMassReceived);
			}

			int ordinalSubmissionID = reader.GetOrdinal("SubmissionID");
			if (!reader.IsDBNull(ordinalSubmissionID))
			{
				// SubmissionID, and InvoiceID further down, are 32-bit keys, unlike the 64-bit
				// JobID and SampleID, so the two groups cannot share a getter.
				item.SubmissionID = reader.GetInt32(ordinalSubmissionID);
			}

			int ordinalDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordinalDescription))
			{
				item.Description = reader.GetString(ordinalDescription);
			}

			int ordinalTrainNumber = reader.GetOrdinal("TrainNumber");
			if (!reader.IsDBNull(ordinalTrainNumber))
			{
				item.TrainNumber = reader.GetString(ordinalTrainNumber);
			}

			int ordinalConsignmentNumber = reader.GetOrdinal("ConsignmentNumber");
			if (!reader.IsDBNull(ordinalConsignmentNumber))
			{
				item.ConsignmentNumber = reader.GetString(ordinalConsignmentNumber);
			}

			int ordinalNumberOfWagons = reader.GetOrdinal("NumberOfWagons");
			if (!reader.IsDBNull(ordinalNumberOfWagons))
			{
				item.NumberOfWagons = reader.GetInt32(ordinalNumberOfWagons);
			}

			int ordinalReceivedOn = reader.GetOrdinal("ReceivedOn");
			if (!reader.IsDBNull(ordinalReceivedOn))
			{
				// The On/By pairs for received, approved, reported, invoiced, cancelled and
				// verified are read independently. A row may fill a date without the matching user
				// name, or the reverse.
				item.ReceivedOn = reader.GetDateTime(ordinalReceivedOn);
			}

			int ordinalReceivedBy = reader.GetOrdinal("ReceivedBy");
			if (!reader.IsDBNull(ordinalReceivedBy))
			{
				item.ReceivedBy = reader.GetString(ordinalReceivedBy);
			}

			int ordinalApprovedOn = reader.GetOrdinal("ApprovedOn");
			if (!reader.IsDBNull(ordinalApprovedOn))
			{
				item.ApprovedOn = reader.GetDateTime(ordinalApprovedOn);
			}

			int ordinalApprovedBy = reader.GetOrdinal("ApprovedBy");
			if (!reader.IsDBNull(ordinalApprovedBy))
			{
				item.ApprovedBy = reader.GetString(ordinalApprovedBy);
			}

			int ordinalReportedOn = reader.GetOrdinal("ReportedOn");
			if (!reader.IsDBNull(ordinalReportedOn))
			{
				item.ReportedOn = reader.GetDateTime(ordinalReportedOn);
			}

			int ordinalReportedBy = reader.GetOrdinal("ReportedBy");
			if (!reader.IsDBNull(ordinalReportedBy))
			{
				item.ReportedBy = reader.GetString(ordinalReportedBy);
			}

			int ordinalInvoicedOn = reader.GetOrdinal("InvoicedOn");
			if (!reader.IsDBNull(ordinalInvoicedOn))
			{
				item.InvoicedOn = reader.GetDateTime(ordinalInvoicedOn);
			}

			int ordinalInvoicedBy = reader.GetOrdinal("InvoicedBy");
			if (!reader.IsDBNull(ordinalInvoicedBy))
			{
				item.InvoicedBy = reader.GetString(ordinalInvoicedBy);
			}

			int ordinalCancelledOn = reader.GetOrdinal("CancelledOn");
			if (!reader.IsDBNull(ordinalCancelledOn))
			{
				item.CancelledOn = reader.GetDateTime(ordinalCancelledOn);
			}

			int ordinalCancelledBy = reader.GetOrdinal("CancelledBy");
			if (!reader.IsDBNull(ordinalCancelledBy))
			{
				item.CancelledBy = reader.GetString(ordinalCancelledBy);
			}

			int ordinalSampleMethod = reader.GetOrdinal("SampleMethod");
			if (!reader.IsDBNull(ordinalSampleMethod))
			{
				item.SampleMethod = reader.GetString(ordinalSampleMethod);
			}

			int ordinalInvoiceID = reader.GetOrdinal("InvoiceID");
			if (!reader.IsDBNull(ordinalInvoiceID))
			{
				item.InvoiceID = reader.GetInt32(ordinalInvoiceID);
			}

			int ordinalShift = reader.GetOrdinal("Shift");
			if (!reader.IsDBNull(ordinalShift))
			{
				item.Shift = reader.GetString(ordinalShift);
			}

			int ordinalVerifiedOn = reader.GetOrdinal("VerifiedOn");
			if (!reader.IsDBNull(ordinalVerifiedOn))
			{
				item.VerifiedOn = reader.GetDateTime(ordinalVerifiedOn);
			}

			int ordinalVerifiedBy = reader.GetOrdinal("VerifiedBy");
			if (!reader.IsDBNull(ordinalVerifiedBy))
			{
				item.VerifiedBy = reader.GetString(ordinalVerifiedBy);
			}

			int ordinalSampleTonnage = reader.GetOrdinal("SampleTonnage");
			if (!reader.IsDBNull(ordinalSampleTonnage))
			{
				item.SampleTonnage = reader.GetDecimal(ordinalSampleTonnage);
			}

			int ordinalDumpStartDate = reader.GetOrdinal("DumpStartDate");
			if (!reader.IsDBNull(ordinalDumpStartDate))
			{
				// DumpStartDate and DumpEndDate are copied separately. This code does not compare
				// them, so nothing here requires the start to come before the end.
				item.DumpStartDate = reader.GetDateTime(ordinalDumpStartDate);
			}

			int ordinalDumpEndDate = reader.GetOrdinal("DumpEndDate");
			if (!reader.IsDBNull(ordinalDumpEndDate))
			{
				item.DumpEndDate = reader.GetDateTime(ordinalDumpEndDate);
			}

			int ordinalSampleingDate = reader.GetOrdinal("SampleingDate");
			if (!reader.IsDBNull(ordinalSampleingDate))
			{
				item.SampleingDate = reader.GetDateTime(ordinalSampleingDate);
			}

			int ordinalStockpileNo = reader.GetOrdinal("StockpileNo");
			if (!reader.IsDBNull(ordinalStockpileNo))
			{
				item.StockpileNo = reader.GetString(ordinalStockpileNo);
			}

			int ordinalCoalCondition = reader.GetOrdinal("CoalCondition");
			if (!reader.IsDBNull(ordinalCoalCondition))
			{
				item.CoalCondition = reader.GetString(ordinalCoalCondition);
			}

			int ordinalCustProduct = reader.GetOrdinal("CustProduct");
			if (!reader.IsDBNull(ordinalCustProduct))
			{
				item.CustProduct = reader.GetString(ordinalCustProduct);
			}

			int ordinalOldSampleID = reader.GetOrdinal("OldSampleID");
			if (!reader.IsDBNull(ordinalOldSampleID))
			{
				// OldSampleID, and ParentSampleID below, are 64-bit like SampleID, so references
				// to related samples keep the same range as the primary identifier.
				item.OldSampleID = reader.GetInt64(ordinalOldSampleID);
			}

			int ordinalSampledBy = reader.GetOrdinal("SampledBy");
			if (!reader.IsDBNull(ordinalSampledBy))
			{
				item.SampledBy = reader.GetString(ordinalSampledBy);
			}

			int ordinalInitialMass = reader.GetOrdinal("InitialMass");
			if (!reader.IsDBNull(ordinalInitialMass))
			{
				item.InitialMass = reader.GetDecimal(ordinalInitialMass);
			}

			int ordinalGrade = reader.GetOrdinal("Grade");
			if (!reader.IsDBNull(ordinalGrade))
			{
				item.Grade = reader.GetString(ordinalGrade);
			}

			int ordinalSampleStartTon = reader.GetOrdinal("SampleStartTon");
			if (!reader.IsDBNull(ordinalSampleStartTon))
			{
				item.SampleStartTon = reader.GetDecimal(ordinalSampleStartTon);
			}

			int ordinalSampleEndTon = reader.GetOrdinal("SampleEndTon");
			if (!reader.IsDBNull(ordinalSampleEndTon))
			{
				item.SampleEndTon = reader.GetDecimal(ordinalSampleEndTon);
			}

			int ordinalProduct = reader.GetOrdinal("Product");
			if (!reader.IsDBNull(ordinalProduct))
			{
				item.Product = reader.GetString(ordinalProduct);
			}

			int ordinalHoleNumber = reader.GetOrdinal("HoleNumber");
			if (!reader.IsDBNull(ordinalHoleNumber))
			{
				item.HoleNumber = reader.GetString(ordinalHoleNumber);
			}

			int ordinalFromDepth = reader.GetOrdinal("FromDepth");
			if (!reader.IsDBNull(ordinalFromDepth))
			{
				// FromDepth and ToDepth are likewise copied without comparison. Thickness is read
				// from its own column rather than computed from the two depths.
				item.FromDepth = reader.GetDecimal(ordinalFromDepth);
			}

			int ordinalToDepth = reader.GetOrdinal("ToDepth");
			if (!reader.IsDBNull(ordinalToDepth))
			{
				item.ToDepth = reader.GetDecimal(ordinalToDepth);
			}

			int ordinalThickness = reader.GetOrdinal("Thickness");
			if (!reader.IsDBNull(ordinalThickness))
			{
				item.Thickness = reader.GetDecimal(ordinalThickness);
			}

			int ordinalLinearRecovery = reader.GetOrdinal("LinearRecovery");
			if (!reader.IsDBNull(ordinalLinearRecovery))
			{
				item.LinearRecovery = reader.GetDecimal(ordinalLinearRecovery);
			}

			int ordinalSeam = reader.GetOrdinal("Seam");
			if (!reader.IsDBNull(ordinalSeam))
			{
				item.Seam = reader.GetString(ordinalSeam);
			}

			int ordinalPly = reader.GetOrdinal("Ply");
			if (!reader.IsDBNull(ordinalPly))
			{
				item.Ply = reader.GetString(ordinalPly);
			}

			int ordinalCoreSize = reader.GetOrdinal("CoreSize");
			if (!reader.IsDBNull(ordinalCoreSize))
			{
				item.CoreSize = reader.GetDecimal(ordinalCoreSize);
			}

			int ordinalDrum = reader.GetOrdinal("Drum");
			if (!reader.IsDBNull(ordinalDrum))
			{
				item.Drum = reader.GetString(ordinalDrum);
			}

			int ordinalEasting = reader.GetOrdinal("Easting");
			if (!reader.IsDBNull(ordinalEasting))
			{
				// Easting and Northing come back as strings, not numbers, so any numeric use of
				// these coordinates needs its own parsing.
				item.Easting = reader.GetString(ordinalEasting);
			}

			int ordinalNorthing = reader.GetOrdinal("Northing");
			if (!reader.IsDBNull(ordinalNorthing))
			{
				item.Northing = reader.GetString(ordinalNorthing);
			}

			int ordinalDispatchDate = reader.GetOrdinal("DispatchDate");
			if (!reader.IsDBNull(ordinalDispatchDate))
			{
				item.DispatchDate = reader.GetDateTime(ordinalDispatchDate);
			}

			int ordinalStage = reader.GetOrdinal("Stage");
			if (!reader.IsDBNull(ordinalStage))
			{
				// Stage and Priority are plain 32-bit integers copied as stored, with no range
				// check here.
				item.Stage = reader.GetInt32(ordinalStage);
			}

			int ordinalPriority = reader.GetOrdinal("Priority");
			if (!reader.IsDBNull(ordinalPriority))
			{
				item.Priority = reader.GetInt32(ordinalPriority);
			}

			int ordinalParentSampleID = reader.GetOrdinal("ParentSampleID");
			if (!reader.IsDBNull(ordinalParentSampleID))
			{
				item.ParentSampleID = reader.GetInt64(ordinalParentSampleID);
			}

			int ordinalJobWorkflowID = reader.GetOrdinal("JobWorkflowID");
			if (!reader.IsDBNull(ordinalJobWorkflowID))
			{
				item.JobWorkflowID = reader.GetInt32(ordinalJobWorkflowID);
			}

			int ordinalComposedSampleIDs = reader.GetOrdinal("ComposedSampleIDs");
			if (!reader.IsDBNull(ordinalComposedSampleIDs))
			{
				// ComposedSampleIDs arrives as a single string and is stored unparsed; splitting
				// it into individual IDs is left to whoever reads the property.
				item.ComposedSampleIDs = reader.GetString(ordinalComposedSampleIDs);
			}

			int ordinalCoreDiameter = reader.GetOrdinal("CoreDiameter");
			if (!reader.IsDBNull(ordinalCoreDiameter))
			{
				// CoreDiameter is a separate decimal column from CoreSize above, and the two are
				// copied independently of each other.
				item.CoreDiameter = reader.GetDecimal(ordinalCoreDiameter);
			}

			int ordinalDepartmentID = reader.GetOrdinal("DepartmentID");
			if (!reader.IsDBNull(ordinalDepartmentID))
			{
				item.DepartmentID = reader.GetInt32(ordinalDepartmentID);
			}

			int ordinalSealNumber = reader.GetOrdinal("SealNumber");
			if (!reader.IsDBNull(ordinalSealNumber))
			{
				item.SealNumber = reader.GetString(ordinalSealNumber);
			}

			// From here on, ordinalSealNumber is reused as a scratch slot. It now holds the
			// RetainedSealNumber ordinal, then the ordinals for ProductID and the following
			// columns in turn, so its name says nothing about the column it currently holds.
			ordinalSealNumber = reader.GetOrdinal("RetainedSealNumber");
			if (!reader.IsDBNull(ordinalSealNumber))
			{
				item.RetainedSealNumber = reader.GetString(ordinalSealNumber);
			}

			ordinalSealNumber = reader.GetOrdinal("ProductID");
			if (!reader.IsDBNull(ordinalSealNumber))
			{
				// ProductID, ProductGradeID and SamplingPointID are 32-bit integers, while
				// ProductSulphurContent beside them is read as text.
				item.ProductID = reader.GetInt32(ordinalSealNumber);
			}

			ordinalSealNumber = reader.GetOrdinal("ProductGradeID");
			if (!reader.IsDBNull(ordinalSealNumber))
			{
				item.ProductGradeID = reader.GetInt32(ordinalSealNumber);
			}

			ordinalSealNumber = reader.GetOrdinal("ProductSulphurContent");
			if (!reader.IsDBNull(ordinalSealNumber))
			{
				item.ProductSulphurContent = reader.GetString(ordinalSealNumber);
			}

			ordinalSealNumber = reader.GetOrdinal("SamplingPointID");
			if (!reader.IsDBNull(ordinalSealNumber))
			{
				item.SamplingPointID = reader.GetInt32(ordinalSealNumber);
			}

			int ordinalVFBottle = reader.GetOrdinal("VFBottle");
			if (!reader.IsDBNull(ordinalVFBottle))
			{
				// VFBottle uses GetBoolean, so the column must be a bit or boolean type; an
				// integer flag column is not converted.
				item.VFBottle = reader.GetBoolean(ordinalVFBottle);
			}

			int ordinalSentFrom = reader.GetOrdinal("SentFrom");
			if (!reader.IsDBNull(ordinalSentFrom))
			{
				item.SentFrom = reader.GetString(ordinalSentFrom);
			}

			int ordinalSentBy = reader.GetOrdinal("SentBy");
			if (!reader.IsDBNull(ordinalSentBy))
			{
				item.SentBy = reader.GetString(ordinalSentBy);
			}

			int ordinalSentOn = reader.GetOrdinal("SentOn");
			if (!reader.IsDBNull(ordinalSentOn))
			{
				item.SentOn = reader.GetDateTime(ordinalSentOn);
			}

			int ordinalLotRef = reader.GetOrdinal("LotRef");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				item.LotRef = reader.GetString(ordinalLotRef);
			}

			// ordinalLotRef is reused the same way: after LotRef, it carries the ordinal of each
			// following column in turn up to FinalConditionColor.
			ordinalLotRef = reader.GetOrdinal("SourceSystemSampleID");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				item.SourceSystemSampleID = reader.GetString(ordinalLotRef);
			}

			ordinalLotRef = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				// DivisionID is the only 16-bit read in this method, so the column must be a
				// smallint. With providers such as SqlClient, GetInt32 would not accept a smallint
				// column.
				item.DivisionID = reader.GetInt16(ordinalLotRef);
			}

			ordinalLotRef = reader.GetOrdinal("SampleTypeID");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				item.SampleTypeID = reader.GetInt32(ordinalLotRef);
			}

			ordinalLotRef = reader.GetOrdinal("AssetID");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				item.AssetID = reader.GetInt32(ordinalLotRef);
			}

			ordinalLotRef = reader.GetOrdinal("AssetNameOther");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				item.AssetNameOther = reader.GetString(ordinalLotRef);
			}

			ordinalLotRef = reader.GetOrdinal("ProductOther");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				item.ProductOther = reader.GetString(ordinalLotRef);
			}
			ordinalLotRef = reader.GetOrdinal("DueDate");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				// DueDate, DateCompleted and the condition columns follow the same null-guarded
				// pattern. FinalConditionColor is kept as text exactly as stored.
				item.DueDate = reader.GetDateTime(ordinalLotRef);
			}
			ordinalLotRef = reader.GetOrdinal("DateCompleted");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				item.DateCompleted = reader.GetDateTime(ordinalLotRef);
			}
			ordinalLotRef = reader.GetOrdinal("CompletedBy");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				item.CompletedBy = reader.GetString(ordinalLotRef);
			}
			ordinalLotRef = reader.GetOrdinal("FinalCondition");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				item.FinalCondition = reader.GetString(ordinalLotRef);
			}
			ordinalLotRef = reader.GetOrdinal("FinalConditionColor");
			if (!reader.IsDBNull(ordinalLotRef))
			{
				item.FinalConditionColor = reader.GetString(ordinalLotRef);
			}
			// ChartSetID is the one column read through the GetDataValue helper instead of the
			// GetOrdinal and IsDBNull pair. How NULL or a missing column is handled here depends
			// on that helper.
			item.ChartSetID = reader.GetDataValue<long>("ChartSetID");

			int ordinalSampleInfo = reader.GetOrdinal("SampleInfo");
			if (!reader.IsDBNull(ordinalSampleInfo))
			{
				item.SampleInfo = reader.GetString(ordinalSampleInfo);
			}
			int ordinalCollectedBy = reader.GetOrdinal("CollectedBy");
			if (!reader.IsDBNull(ordinalCollectedBy))
			{
				item.CollectedBy = reader.GetString(ordinalCollectedBy);
			}
			int ordinalCollectedOn = reader.GetOrdinal("CollectedOn");
			if (!reader.IsDBNull(ordinalCollectedOn))
			{
				// The collected and submitted details follow the same pattern: each name column
				// and each date column is null-guarded on its own.
				item.CollectedOn = reader.GetDateTime(ordinalCollectedOn);
			}
			int ordinalSubmittedBy = reader.GetOrdinal("SubmittedBy");
			if (!reader.IsDBNull(ordinalSubmittedBy))
			{
				item.SubmittedBy = reader.GetString(ordinalSubmittedBy);
			}
			int ordinalSubmittedOn = reader.GetOrdinal("SubmittedOn");
			if (!reader.IsDBNull(ordinalSubmittedOn))
			{
				item.SubmittedOn = reader.GetDateTime(ordinalSubmittedOn);
			}
			int ordinalCollectedFrom = reader.GetOrdinal("CollectedFrom");
			if (!reader.IsDBNull(ordinalCollectedFrom))
			{
				item.CollectedFrom = reader.GetString(ordinalCollectedFrom);
			}
			// The last four IDs use lower-case local names but the same lookup. Each must still be
			// present in the result set and is read as a 32-bit integer.
			int jobfieldtemplateid = reader.GetOrdinal("JobFieldTemplateID");
			if (!reader.IsDBNull(jobfieldtemplateid))
			{
				item.JobFieldTemplateID = reader.GetInt32(jobfieldtemplateid);
			}
			int siteid = reader.GetOrdinal("SiteID");
			if (!reader.IsDBNull(siteid))
			{
				item.SiteID = reader.GetInt32(siteid);
			}
			int subsiteid = reader.GetOrdinal("SubSiteID");
			if (!reader.IsDBNull(subsiteid))
			{
				item.SubSiteID = reader.GetInt32(subsiteid);
			}
			int assetpartid = reader.GetOrdinal("AssetPartID");
			if (!reader.IsDBNull(assetpartid))
			{
				item.AssetPartID = reader.GetInt32(assetpartid);
			}
			// The returned Sample is always a new instance. Construct never returns null, even
			// when every column is NULL.
			return item;
		}
	}
}
