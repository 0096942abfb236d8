/*
 * Turns one row of a sample result set into a new Sample. Construct reads only the reader's
 * current row, so the caller calls Read first and then calls Construct once per row. Almost every
 * column goes through the same three steps: find its ordinal by name, skip it when NULL, otherwise
 * copy it with the getter for the property's type. ChartSetID alone goes through the GetDataValue
 * helper instead. Column order does not matter, but every named column must exist, so the
 * procedure feeding this factory has to return the full set.
 */
using System;
using System.Data;
using Bravenor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSamplesBySampleIDsFactory : IDomainObjectFactory<Sample>
	{
		#region IDomainObjectFactory<Sample> Members

		/// <summary>
		/// Each call builds a fresh Sample, so nothing carries over from the previous row; a
		/// property whose column is NULL keeps the value the Sample constructor gave it, not the
		/// last row's value.
		/// </summary>
		public Sample Construct(IDataReader reader)
		{
			Sample result = new Sample();

			#region INTEGRITY CHECKS

			// GetOrdinal throws when a column is missing, so a result that lacks any one of these
			// columns makes the whole call fail instead of leaving only that property empty.
			int CatchWeigthIndex = reader.GetOrdinal("CatchWeigth");
			if (!reader.IsDBNull(CatchWeigthIndex))
			{
				result.CatchWeigth = reader.GetBoolean(CatchWeigthIndex);
			}

			int ClientSampleNoIndex = reader.GetOrdinal("ClientSampleNo");
			if (!reader.IsDBNull(ClientSampleNoIndex))
			{
				result.ClientSampleNo = reader.GetString(ClientSampleNoIndex);
			}

			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByIndex))
			{
				result.CreatedBy = reader.GetString(CreatedByIndex);
			}

			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex))
			{
				result.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}

			int FlagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsIndex))
			{
				// Flags is read as 64-bit here, unlike the 32-bit Flags of the sampling station
				// factories; the typed getters do not convert, so a 32-bit column in this position
				// would throw instead of being widened.
				result.Flags = reader.GetInt64(FlagsIndex);
			}

			int JobIDIndex = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(JobIDIndex))
			{
				// JobID, SampleBarcode, SampleID, OldSampleID and ParentSampleID are all read with
				// GetInt64 and need 64-bit columns.
				result.JobID = reader.GetInt64(JobIDIndex);
			}

			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByIndex))
			{
				result.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			}

			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex))
			{
				result.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			}

			int LocationIDIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(LocationIDIndex))
			{
				// LocationID, SampleCategoryID and most other identifiers below are 32-bit, so
				// they must not be fed from the 64-bit job or sample ID columns.
				result.LocationID = reader.GetInt32(LocationIDIndex);
			}

			int PrefixIndex = reader.GetOrdinal("Prefix");
			if (!reader.IsDBNull(PrefixIndex))
			{
				result.Prefix = reader.GetString(PrefixIndex);
			}

			int SampleBarcodeIndex = reader.GetOrdinal("SampleBarcode");
			if (!reader.IsDBNull(SampleBarcodeIndex))
			{
				// The barcode is held as a number, not text, so any leading zeros a printed
				// barcode might show are not part of this value.
				result.SampleBarcode = reader.GetInt64(SampleBarcodeIndex);
			}

			int SampleCategoryIDIndex = reader.GetOrdinal("SampleCategoryID");
			if (!reader.IsDBNull(SampleCategoryIDIndex))
			{
				result.SampleCategoryID = reader.GetInt32(SampleCategoryIDIndex);
			}

			int SampleIDIndex = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(SampleIDIndex))
			{
				result.SampleID = reader.GetInt64(SampleIDIndex);
			}

			int SampleSequenceIndex = reader.GetOrdinal("SampleSequence");
			if (!reader.IsDBNull(SampleSequenceIndex))
			{
				result.SampleSequence = reader.GetInt32(SampleSequenceIndex);
			}

			int StatusIDIndex = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(StatusIDIndex))
			{
				result.StatusID = reader.GetInt32(StatusIDIndex);
			}

			int SuffixIndex = reader.GetOrdinal("Suffix");
			if (!reader.IsDBNull(SuffixIndex))
			{
				result.Suffix = reader.GetString(SuffixIndex);
			}

			int JobSampleConfigurationIDIndex = reader.GetOrdinal("JobSampleConfigurationID");
			if (!reader.IsDBNull(JobSampleConfigurationIDIndex))
			{
				result.JobSampleConfigurationID = reader.GetInt32(JobSampleConfigurationIDIndex);
			}

			int CTATIndex = reader.GetOrdinal("CTAT");
			if (!reader.IsDBNull(CTATIndex))
			{
				result.CTAT = reader.GetInt32(CTATIndex);
			}

			int EFDIndex = reader.GetOrdinal("EFD");
			if (!reader.IsDBNull(EFDIndex))
			{
				result.EFD = reader.GetInt32(EFDIndex);
			}

			int SpecTypeIndex = reader.GetOrdinal("SpecType");
			if (!reader.IsDBNull(SpecTypeIndex))
			{
				result.SpecType = reader.GetString(SpecTypeIndex);
			}

			int EstTopSizeIndex = reader.GetOrdinal("EstTopSize");
			if (!reader.IsDBNull(EstTopSizeIndex))
			{
				// Measurements such as EstTopSize, MassReceived, the tonnages, the depths,
				// Thickness, LinearRecovery and the core sizes use GetDecimal, so their columns
				// must be decimal-typed; a floating-point column would throw rather than convert.
				result.EstTopSize = reader.GetDecimal(EstTopSizeIndex);
			}

			int NumberOfBagsIndex = reader.GetOrdinal("NumberOfBags");
			if (!reader.IsDBNull(NumberOfBagsIndex))
			{
				result.NumberOfBags = reader.GetInt32(NumberOfBagsIndex);
			}

			int SampleStationIndex = reader.GetOrdinal("SampleStation");
			if (!reader.IsDBNull(SampleStationIndex))
			{
				result.SampleStation = reader.GetString(SampleStationIndex);
			}

			int MassReceivedIndex = reader.GetOrdinal("MassReceived");
			if (!reader.IsDBNull(MassReceivedIndex))
			{
				result.MassReceived = reader.GetDecimal(MassReceivedIndex);
			}

			int SubmissionIDIndex = reader.GetOrdinal("SubmissionID");
			if (!reader.IsDBNull(SubmissionIDIndex))
			{
				result.SubmissionID = reader.GetInt32(SubmissionIDIndex);
			}

			int DescriptionIndex = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(DescriptionIndex))
			{
				result.Description = reader.GetString(DescriptionIndex);
			}

			int TrainNumberIndex = reader.GetOrdinal("TrainNumber");
			if (!reader.IsDBNull(TrainNumberIndex))
			{
				result.TrainNumber = reader.GetString(TrainNumberIndex);
			}

			int ConsignmentNumberIndex = reader.GetOrdinal("ConsignmentNumber");
			if (!reader.IsDBNull(ConsignmentNumberIndex))
			{
				result.ConsignmentNumber = reader.GetString(ConsignmentNumberIndex);
			}

			int NumberOfWagonsIndex = reader.GetOrdinal("NumberOfWagons");
			if (!reader.IsDBNull(NumberOfWagonsIndex))
			{
				result.NumberOfWagons = reader.GetInt32(NumberOfWagonsIndex);
			}

			int ReceivedOnIndex = reader.GetOrdinal("ReceivedOn");
			if (!reader.IsDBNull(ReceivedOnIndex))
			{
				// Each stage (received, approved, reported, invoiced, cancelled, verified) comes
				// as an On timestamp and a By string, read independently, so a row may set one of
				// the pair and leave the other as constructed.
				result.ReceivedOn = reader.GetDateTime(ReceivedOnIndex);
			}

			int ReceivedByIndex = reader.GetOrdinal("ReceivedBy");
			if (!reader.IsDBNull(ReceivedByIndex))
			{
				result.ReceivedBy = reader.GetString(ReceivedByIndex);
			}

			int ApprovedOnIndex = reader.GetOrdinal("ApprovedOn");
			if (!reader.IsDBNull(ApprovedOnIndex))
			{
				result.ApprovedOn = reader.GetDateTime(ApprovedOnIndex);
			}

			int ApprovedByIndex = reader.GetOrdinal("ApprovedBy");
			if (!reader.IsDBNull(ApprovedByIndex))
			{
				result.ApprovedBy = reader.GetString(ApprovedByIndex);
			}

			int ReportedOnIndex = reader.GetOrdinal("ReportedOn");
			if (!reader.IsDBNull(ReportedOnIndex))
			{
				result.ReportedOn = reader.GetDateTime(ReportedOnIndex);
			}

			int ReportedByIndex = reader.GetOrdinal("ReportedBy");
			if (!reader.IsDBNull(ReportedByIndex))
			{
				result.ReportedBy = reader.GetString(ReportedByIndex);
			}

			int InvoicedOnIndex = reader.GetOrdinal("InvoicedOn");
			if (!reader.IsDBNull(InvoicedOnIndex))
			{
				result.InvoicedOn = reader.GetDateTime(InvoicedOnIndex);
			}

			int InvoicedByIndex = reader.GetOrdinal("InvoicedBy");
			if (!reader.IsDBNull(InvoicedByIndex))
			{
				result.InvoicedBy = reader.GetString(InvoicedByIndex);
			}

			int CancelledOnIndex = reader.GetOrdinal("CancelledOn");
			if (!reader.IsDBNull(CancelledOnIndex))
			{
				result.CancelledOn = reader.GetDateTime(CancelledOnIndex);
			}

			int CancelledByIndex = reader.GetOrdinal("CancelledBy");
			if (!reader.IsDBNull(CancelledByIndex))
			{
				result.CancelledBy = reader.GetString(CancelledByIndex);
			}

			int SampleMethodIndex = reader.GetOrdinal("SampleMethod");
			if (!reader.IsDBNull(SampleMethodIndex))
			{
				result.SampleMethod = reader.GetString(SampleMethodIndex);
			}

			int InvoiceIDIndex = reader.GetOrdinal("InvoiceID");
			if (!reader.IsDBNull(InvoiceIDIndex))
			{
				result.InvoiceID = reader.GetInt32(InvoiceIDIndex);
			}

			int ShiftIndex = reader.GetOrdinal("Shift");
			if (!reader.IsDBNull(ShiftIndex))
			{
				result.Shift = reader.GetString(ShiftIndex);
			}

			int VerifiedOnIndex = reader.GetOrdinal("VerifiedOn");
			if (!reader.IsDBNull(VerifiedOnIndex))
			{
				result.VerifiedOn = reader.GetDateTime(VerifiedOnIndex);
			}

			int VerifiedByIndex = reader.GetOrdinal("VerifiedBy");
			if (!reader.IsDBNull(VerifiedByIndex))
			{
				result.VerifiedBy = reader.GetString(VerifiedByIndex);
			}

			int SampleTonnageIndex = reader.GetOrdinal("SampleTonnage");
			if (!reader.IsDBNull(SampleTonnageIndex))
			{
				result.SampleTonnage = reader.GetDecimal(SampleTonnageIndex);
			}

			int DumpStartDateIndex = reader.GetOrdinal("DumpStartDate");
			if (!reader.IsDBNull(DumpStartDateIndex))
			{
				result.DumpStartDate = reader.GetDateTime(DumpStartDateIndex);
			}

			int DumpEndDateIndex = reader.GetOrdinal("DumpEndDate");
			if (!reader.IsDBNull(DumpEndDateIndex))
			{
				result.DumpEndDate = reader.GetDateTime(DumpEndDateIndex);
			}

			int SampleingDateIndex = reader.GetOrdinal("SampleingDate");
			if (!reader.IsDBNull(SampleingDateIndex))
			{
				result.SampleingDate = reader.GetDateTime(SampleingDateIndex);
			}

			int StockpileNoIndex = reader.GetOrdinal("StockpileNo");
			if (!reader.IsDBNull(StockpileNoIndex))
			{
				result.StockpileNo = reader.GetString(StockpileNoIndex);
			}

			int CoalConditionIndex = reader.GetOrdinal("CoalCondition");
			if (!reader.IsDBNull(CoalConditionIndex))
			{
				result.CoalCondition = reader.GetString(CoalConditionIndex);
			}

			int CustProductIndex = reader.GetOrdinal("CustProduct");
			if (!reader.IsDBNull(CustProductIndex))
			{
				result.CustProduct = reader.GetString(CustProductIndex);
			}

			int OldSampleIDIndex = reader.GetOrdinal("OldSampleID");
			if (!reader.IsDBNull(OldSampleIDIndex))
			{
				result.OldSampleID = reader.GetInt64(OldSampleIDIndex);
			}

			int SampledByIndex = reader.GetOrdinal("SampledBy");
			if (!reader.IsDBNull(SampledByIndex))
			{
				result.SampledBy = reader.GetString(SampledByIndex);
			}

			int InitialMassIndex = reader.GetOrdinal("InitialMass");
			if (!reader.IsDBNull(InitialMassIndex))
			{
				result.InitialMass = reader.GetDecimal(InitialMassIndex);
			}

			int GradeIndex = reader.GetOrdinal("Grade");
			if (!reader.IsDBNull(GradeIndex))
			{
				// Grade, Product and the other descriptive columns are plain strings copied as
				// stored, with no trimming or checks.
				result.Grade = reader.GetString(GradeIndex);
			}

			int SampleStartTonIndex = reader.GetOrdinal("SampleStartTon");
			if (!reader.IsDBNull(SampleStartTonIndex))
			{
				result.SampleStartTon = reader.GetDecimal(SampleStartTonIndex);
			}

			int SampleEndTonIndex = reader.GetOrdinal("SampleEndTon");
			if (!reader.IsDBNull(SampleEndTonIndex))
			{
				result.SampleEndTon = reader.GetDecimal(SampleEndTonIndex);
			}

			int ProductIndex = reader.GetOrdinal("Product");
			if (!reader.IsDBNull(ProductIndex))
			{
				result.Product = reader.GetString(ProductIndex);
			}

			int HoleNumberIndex = reader.GetOrdinal("HoleNumber");
			if (!reader.IsDBNull(HoleNumberIndex))
			{
				result.HoleNumber = reader.GetString(HoleNumberIndex);
			}

			int FromDepthIndex = reader.GetOrdinal("FromDepth");
			if (!reader.IsDBNull(FromDepthIndex))
			{
				result.FromDepth = reader.GetDecimal(FromDepthIndex);
			}

			int ToDepthIndex = reader.GetOrdinal("ToDepth");
			if (!reader.IsDBNull(ToDepthIndex))
			{
				result.ToDepth = reader.GetDecimal(ToDepthIndex);
			}

			int ThicknessIndex = reader.GetOrdinal("Thickness");
			if (!reader.IsDBNull(ThicknessIndex))
			{
				result.Thickness = reader.GetDecimal(ThicknessIndex);
			}

			int LinearRecoveryIndex = reader.GetOrdinal("LinearRecovery");
			if (!reader.IsDBNull(LinearRecoveryIndex))
			{
				result.LinearRecovery = reader.GetDecimal(LinearRecoveryIndex);
			}

			int SeamIndex = reader.GetOrdinal("Seam");
			if (!reader.IsDBNull(SeamIndex))
			{
				result.Seam = reader.GetString(SeamIndex);
			}

			int PlyIndex = reader.GetOrdinal("Ply");
			if (!reader.IsDBNull(PlyIndex))
			{
				result.Ply = reader.GetString(PlyIndex);
			}

			int CoreSizeIndex = reader.GetOrdinal("CoreSize");
			if (!reader.IsDBNull(CoreSizeIndex))
			{
				result.CoreSize = reader.GetDecimal(CoreSizeIndex);
			}

			int DrumIndex = reader.GetOrdinal("Drum");
			if (!reader.IsDBNull(DrumIndex))
			{
				result.Drum = reader.GetString(DrumIndex);
			}

			int EastingIndex = reader.GetOrdinal("Easting");
			if (!reader.IsDBNull(EastingIndex))
			{
				// Easting and Northing are read as strings, not numbers, so they come through
				// exactly as stored, with no numeric parsing.
				result.Easting = reader.GetString(EastingIndex);
			}

			int NorthingIndex = reader.GetOrdinal("Northing");
			if (!reader.IsDBNull(NorthingIndex))
			{
				result.Northing = reader.GetString(NorthingIndex);
			}

			int DispatchDateIndex = reader.GetOrdinal("DispatchDate");
			if (!reader.IsDBNull(DispatchDateIndex))
			{
				result.DispatchDate = reader.GetDateTime(DispatchDateIndex);
			}

			int StageIndex = reader.GetOrdinal("Stage");
			if (!reader.IsDBNull(StageIndex))
			{
				result.Stage = reader.GetInt32(StageIndex);
			}

			int PriorityIndex = reader.GetOrdinal("Priority");
			if (!reader.IsDBNull(PriorityIndex))
			{
				result.Priority = reader.GetInt32(PriorityIndex);
			}

			int ParentSampleIDIndex = reader.GetOrdinal("ParentSampleID");
			if (!reader.IsDBNull(ParentSampleIDIndex))
			{
				result.ParentSampleID = reader.GetInt64(ParentSampleIDIndex);
			}

			int JobWorkflowIDIndex = reader.GetOrdinal("JobWorkflowID");
			if (!reader.IsDBNull(JobWorkflowIDIndex))
			{
				result.JobWorkflowID = reader.GetInt32(JobWorkflowIDIndex);
			}

			int ComposedSampleIDsIndex = reader.GetOrdinal("ComposedSampleIDs");
			if (!reader.IsDBNull(ComposedSampleIDsIndex))
			{
				// ComposedSampleIDs arrives as one string and is stored unparsed; splitting it
				// into separate IDs is left to whoever reads the property.
				result.ComposedSampleIDs = reader.GetString(ComposedSampleIDsIndex);
			}

			int CoreDiameterIndex = reader.GetOrdinal("CoreDiameter");
			if (!reader.IsDBNull(CoreDiameterIndex))
			{
				result.CoreDiameter = reader.GetDecimal(CoreDiameterIndex);
			}

			int DepartmentIDIndex = reader.GetOrdinal("DepartmentID");
			if (!reader.IsDBNull(DepartmentIDIndex))
			{
				result.DepartmentID = reader.GetInt32(DepartmentIDIndex);
			}

			int SealNumberIndex = reader.GetOrdinal("SealNumber");
			if (!reader.IsDBNull(SealNumberIndex))
			{
				result.SealNumber = reader.GetString(SealNumberIndex);
			}

			// SealNumberIndex now serves as the ordinal holder for the next five columns; each
			// block overwrites it before its NULL check, so every block must keep its lookup ahead
			// of its check.
			SealNumberIndex = reader.GetOrdinal("RetainedSealNumber");
			if (!reader.IsDBNull(SealNumberIndex))
			{
				result.RetainedSealNumber = reader.GetString(SealNumberIndex);
			}

			SealNumberIndex = reader.GetOrdinal("ProductID");
			if (!reader.IsDBNull(SealNumberIndex))
			{
				result.ProductID = reader.GetInt32(SealNumberIndex);
			}

			SealNumberIndex = reader.GetOrdinal("ProductGradeID");
			if (!reader.IsDBNull(SealNumberIndex))
			{
				result.ProductGradeID = reader.GetInt32(SealNumberIndex);
			}

			SealNumberIndex = reader.GetOrdinal("ProductSulphurContent");
			if (!reader.IsDBNull(SealNumberIndex))
			{
				// ProductSulphurContent is kept as text even though the ProductID and
				// ProductGradeID around it are integers.
				result.ProductSulphurContent = reader.GetString(SealNumberIndex);
			}

			SealNumberIndex = reader.GetOrdinal("SamplingPointID");
			if (!reader.IsDBNull(SealNumberIndex))
			{
				result.SamplingPointID = reader.GetInt32(SealNumberIndex);
			}

			int VFBottleIndex = reader.GetOrdinal("VFBottle");
			if (!reader.IsDBNull(VFBottleIndex))
			{
				result.VFBottle = reader.GetBoolean(VFBottleIndex);
			}

			int SentFromIndex = reader.GetOrdinal("SentFrom");
			if (!reader.IsDBNull(SentFromIndex))
			{
				result.SentFrom = reader.GetString(SentFromIndex);
			}

			int SentByIndex = reader.GetOrdinal("SentBy");
			if (!reader.IsDBNull(SentByIndex))
			{
				result.SentBy = reader.GetString(SentByIndex);
			}

			int SentOnIndex = reader.GetOrdinal("SentOn");
			if (!reader.IsDBNull(SentOnIndex))
			{
				result.SentOn = reader.GetDateTime(SentOnIndex);
			}

			int LotRefIndex = reader.GetOrdinal("LotRef");
			if (!reader.IsDBNull(LotRefIndex))
			{
				result.LotRef = reader.GetString(LotRefIndex);
			}

			// LotRefIndex is likewise reused as the ordinal holder for every column from
			// SourceSystemSampleID through FinalConditionColor.
			LotRefIndex = reader.GetOrdinal("SourceSystemSampleID");
			if (!reader.IsDBNull(LotRefIndex))
			{
				result.SourceSystemSampleID = reader.GetString(LotRefIndex);
			}

			LotRefIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(LotRefIndex))
			{
				// DivisionID is read with GetInt16 here, as in the sampling station factories, so
				// the column must be a 16-bit integer.
				result.DivisionID = reader.GetInt16(LotRefIndex);
			}

			LotRefIndex = reader.GetOrdinal("SampleTypeID");
			if (!reader.IsDBNull(LotRefIndex))
			{
				result.SampleTypeID = reader.GetInt32(LotRefIndex);
			}

            LotRefIndex = reader.GetOrdinal("AssetID");
            if (!reader.IsDBNull(LotRefIndex))
            {
                result.AssetID = reader.GetInt32(LotRefIndex);
            }

            LotRefIndex = reader.GetOrdinal("AssetNameOther");
            if (!reader.IsDBNull(LotRefIndex))
            {
                result.AssetNameOther = reader.GetString(LotRefIndex);
            }

            LotRefIndex = reader.GetOrdinal("ProductOther");
            if (!reader.IsDBNull(LotRefIndex))
            {
                result.ProductOther = reader.GetString(LotRefIndex);
            }

            LotRefIndex = reader.GetOrdinal("DueDate");
            if (!reader.IsDBNull(LotRefIndex))
            {
                result.DueDate = reader.GetDateTime(LotRefIndex);
            }

            LotRefIndex = reader.GetOrdinal("DateCompleted");
            if (!reader.IsDBNull(LotRefIndex))
            {
                result.DateCompleted = reader.GetDateTime(LotRefIndex);
            }

            LotRefIndex = reader.GetOrdinal("CompletedBy");
            if (!reader.IsDBNull(LotRefIndex))
            {
                result.CompletedBy = reader.GetString(LotRefIndex);
            }

            LotRefIndex = reader.GetOrdinal("FinalCondition");
            if (!reader.IsDBNull(LotRefIndex))
            {
                result.FinalCondition = reader.GetString(LotRefIndex);
            }

            LotRefIndex = reader.GetOrdinal("FinalConditionColor");
            if (!reader.IsDBNull(LotRefIndex))
            {
                result.FinalConditionColor = reader.GetString(LotRefIndex);
            }

            // ChartSetID skips the ordinal and NULL steps written out elsewhere and goes through
            // the GetDataValue helper, so how a NULL or missing ChartSetID is handled depends on
            // that helper, not on this method.
            result.ChartSetID = reader.GetDataValue<Int64>("ChartSetID");

			// RootClientSampleNo is looked up whatever the shouldCalculateRootClientSampleNum flag
			// sent by the selection factories was, so the procedure must return the column even
			// when it has no value; a NULL leaves the property as constructed.
			int rootClientSampleNoIndex = reader.GetOrdinal("RootClientSampleNo");

			if (!reader.IsDBNull(rootClientSampleNoIndex))
			{
				result.RootClientSampleNo = reader.GetString(rootClientSampleNoIndex);
			}

			int SampleInfoIndex = reader.GetOrdinal("SampleInfo");
			if (!reader.IsDBNull(SampleInfoIndex))
			{
				result.SampleInfo = reader.GetString(SampleInfoIndex);
			}

			#endregion INTEGRITY CHECKS

			// The collection, submission and site columns that follow sit outside the region but
			// use the same lookup, NULL check and typed read, and must be present just the same.
			int CollectedByIndex = reader.GetOrdinal("CollectedBy");
			if (!reader.IsDBNull(CollectedByIndex))
			{
				result.CollectedBy = reader.GetString(CollectedByIndex);
			}

			int CollectedOnIndex = reader.GetOrdinal("CollectedOn");
			if (!reader.IsDBNull(CollectedOnIndex))
			{
				result.CollectedOn = reader.GetDateTime(CollectedOnIndex);
			}

			int SubmittedByIndex = reader.GetOrdinal("SubmittedBy");
			if (!reader.IsDBNull(SubmittedByIndex))
			{
				result.SubmittedBy = reader.GetString(SubmittedByIndex);
			}

			int SubmittedOnIndex = reader.GetOrdinal("SubmittedOn");
			if (!reader.IsDBNull(SubmittedOnIndex))
			{
				result.SubmittedOn = reader.GetDateTime(SubmittedOnIndex);
			}

			int CollectedFromIndex = reader.GetOrdinal("CollectedFrom");
			if (!reader.IsDBNull(CollectedFromIndex))
			{
				result.CollectedFrom = reader.GetString(CollectedFromIndex);
			}

			int jobFieldTemplateIndex = reader.GetOrdinal("JobFieldTemplateID");
			if (!reader.IsDBNull(jobFieldTemplateIndex))
			{
				// JobFieldTemplateID, SiteID, SubSiteID and AssetPartID are all 32-bit identifiers
				// read with GetInt32.
				result.JobFieldTemplateID = reader.GetInt32(jobFieldTemplateIndex);
			}

			int siteIDIndex = reader.GetOrdinal("SiteID");
			if (!reader.IsDBNull(siteIDIndex))
			{
				result.SiteID = reader.GetInt32(siteIDIndex);
			}

			int subSiteIDIndex = reader.GetOrdinal("SubSiteID");
			if (!reader.IsDBNull(subSiteIDIndex))
			{
				result.SubSiteID = reader.GetInt32(subSiteIDIndex);
			}

			int assetPartIDIndex = reader.GetOrdinal("AssetPartID");
			if (!reader.IsDBNull(assetPartIDIndex))
			{
				result.AssetPartID = reader.GetInt32(assetPartIDIndex);
			}
			
			// The returned Sample covers only this row; the next row needs another Read on the
			// reader and another Construct call.
			return result;
		}

		#endregion
	}
}
