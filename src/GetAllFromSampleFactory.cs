/*
 * Maps one row of a data reader onto a new Sample entity, column by column. Construct reads only
 * the row the reader is already on. It looks each column up by name and skips the assignment when
 * the cell is database null; otherwise it copies the value with a typed getter chosen for that
 * property. Because lookup is by name, the column order in the result set does not matter, but
 * every named column must be present. The filled Sample goes back to the caller, which is
 * responsible for advancing the reader between rows.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Holds no fields, so one instance can build any number of Samples and carries nothing from
    /// one call to the next.
    /// </summary>
    internal class GetAllFromSampleFactory : IDomainObjectFactory<Sample>
    {
        /// <summary>
        /// Precondition: the reader is open and already positioned on a row, which means the
        /// caller's Read returned true. This method never calls Read itself. A null reader throws
        /// NullReferenceException at the first GetOrdinal.
        /// </summary>
        public Sample Construct(IDataReader reader)
        {
            // The entity is created before any column is read. Properties whose cell is null are
            // never assigned, so they keep whatever value the Sample constructor or its
            // initializers give them.
            Sample result0 = new Sample();
            // Ordinals are resolved by name on every call rather than cached, so each row repeats
            // every lookup. If a name is missing from the result set, the lookup throws. Nothing
            // here catches it, so no partly filled Sample escapes.
            int catchWeigthOrdinal = reader.GetOrdinal("CatchWeigth");
            // The null check must come before the typed getter, because typed getters do not hand
            // back DBNull. Dropping the check would turn a null cell into an error instead of a
            // skipped property.
            if(!reader.IsDBNull(catchWeigthOrdinal))
            {
                // If CatchWeigth is a nullable bool, a null cell leaves it null. If it is a plain
                // bool, it stays false, and a null cell cannot then be told apart from a stored
                // false.
                result0.CatchWeigth = reader.GetBoolean(catchWeigthOrdinal);
            }

            int clientSampleNoOrdinal = reader.GetOrdinal("ClientSampleNo");
            if(!reader.IsDBNull(clientSampleNoOrdinal))
            {
                // An empty string in the database is not null, so it is copied as "". A NULL cell
                // leaves the property at its default.
                result0.ClientSampleNo = reader.GetString(clientSampleNoOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByOrdinal))
            {
                result0.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnOrdinal))
            {
                // The DateTime is assigned exactly as the reader returns it. No time-zone or kind
                // conversion happens in this method.
                result0.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsOrdinal))
            {
                // Flags is read as a 64-bit integer and kept as one number. No bits are split out
                // or interpreted here.
                result0.Flags = reader.GetInt64(flagsOrdinal);
            }

            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if(!reader.IsDBNull(jobIDOrdinal))
            {
                // The key columns JobID and SampleID use GetInt64, while LocationID below uses
                // GetInt32. No conversion is attempted, so each getter's width has to suit its
                // column's database type. Changing a column's type means changing its getter here
                // too.
                result0.JobID = reader.GetInt64(jobIDOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                result0.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                result0.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(locationIDOrdinal))
            {
                result0.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            int prefixOrdinal = reader.GetOrdinal("Prefix");
            if(!reader.IsDBNull(prefixOrdinal))
            {
                result0.Prefix = reader.GetString(prefixOrdinal);
            }

            int sampleBarcodeOrdinal = reader.GetOrdinal("SampleBarcode");
            if(!reader.IsDBNull(sampleBarcodeOrdinal))
            {
                // The barcode is held as a number rather than text, so any display formatting is
                // left to whoever reads the Sample.
                result0.SampleBarcode = reader.GetInt64(sampleBarcodeOrdinal);
            }

            int sampleCategoryIDOrdinal = reader.GetOrdinal("SampleCategoryID");
            if(!reader.IsDBNull(sampleCategoryIDOrdinal))
            {
                result0.SampleCategoryID = reader.GetInt32(sampleCategoryIDOrdinal);
            }

            int sampleIDOrdinal = reader.GetOrdinal("SampleID");
            if(!reader.IsDBNull(sampleIDOrdinal))
            {
                // SampleID is guarded by the same null check as every other column. A row with a
                // null SampleID still produces a Sample, just without its ID assigned.
                result0.SampleID = reader.GetInt64(sampleIDOrdinal);
            }

            int sampleSequenceOrdinal = reader.GetOrdinal("SampleSequence");
            if(!reader.IsDBNull(sampleSequenceOrdinal))
            {
                result0.SampleSequence = reader.GetInt32(sampleSequenceOrdinal);
            }

            int statusIDOrdinal = reader.GetOrdinal("StatusID");
            if(!reader.IsDBNull(statusIDOrdinal))
            {
                result0.StatusID = reader.GetInt32(statusIDOrdinal);
            }

            int suffixOrdinal = reader.GetOrdinal("Suffix");
            if(!reader.IsDBNull(suffixOrdinal))
            {
                result0.Suffix = reader.GetString(suffixOrdinal);
            }

            int jobSampleConfigurationIDOrdinal = reader.GetOrdinal("JobSampleConfigurationID");
            if(!reader.IsDBNull(jobSampleConfigurationIDOrdinal))
            {
                result0.JobSampleConfigurationID = reader.GetInt32(jobSampleConfigurationIDOrdinal);
            }

            int cTATOrdinal = reader.GetOrdinal("CTAT");
            if(!reader.IsDBNull(cTATOrdinal))
            {
                result0.CTAT = reader.GetInt32(cTATOrdinal);
            }

            int eFDOrdinal = reader.GetOrdinal("EFD");
            if(!reader.IsDBNull(eFDOrdinal))
            {
                result0.EFD = reader.GetInt32(eFDOrdinal);
            }

            int specTypeOrdinal = reader.GetOrdinal("SpecType");
            if(!reader.IsDBNull(specTypeOrdinal))
            {
                result0.SpecType = reader.GetString(specTypeOrdinal);
            }

            int estTopSizeOrdinal = reader.GetOrdinal("EstTopSize");
            if(!reader.IsDBNull(estTopSizeOrdinal))
            {
                // GetDecimal keeps the stored decimal value as returned, with no rounding or
                // scaling in this method. The same holds for the other mass, tonnage and depth
                // columns.
                result0.EstTopSize = reader.GetDecimal(estTopSizeOrdinal);
            }

            int numberOfBagsOrdinal = reader.GetOrdinal("NumberOfBags");
            if(!reader.IsDBNull(numberOfBagsOrdinal))
            {
                result0.NumberOfBags = reader.GetInt32(numberOfBagsOrdinal);
            }

            int sampleStationOrdinal = reader.GetOrdinal("SampleStation");
            if(!reader.IsDBNull(sampleStationOrdinal))
            {
                result0.SampleStation = reader.GetString(sampleStationOrdinal);
            }

            int massReceivedOrdinal = reader.GetOrdinal("MassReceived");
            if(!reader.IsDBNull(massReceivedOrdinal))
            {
                result0.MassReceived = reader.GetDecimal(massReceivedOrdinal);
            }

            int submissionIDOrdinal = reader.GetOrdinal("SubmissionID");
            if(!reader.IsDBNull(submissionIDOrdinal))
            {
                result0.SubmissionID = reader.GetInt32(submissionIDOrdinal);
            }

            int descriptionOrdinal = reader.GetOrdinal("Description");
            if(!reader.IsDBNull(descriptionOrdinal))
            {
                result0.Description = reader.GetString(descriptionOrdinal);
            }

            int trainNumberOrdinal = reader.GetOrdinal("TrainNumber");
            if(!reader.IsDBNull(trainNumberOrdinal))
            {
                result0.TrainNumber = reader.GetString(trainNumberOrdinal);
            }

            int consignmentNumberOrdinal = reader.GetOrdinal("ConsignmentNumber");
            if(!reader.IsDBNull(consignmentNumberOrdinal))
            {
                result0.ConsignmentNumber = reader.GetString(consignmentNumberOrdinal);
            }

            int numberOfWagonsOrdinal = reader.GetOrdinal("NumberOfWagons");
            if(!reader.IsDBNull(numberOfWagonsOrdinal))
            {
                result0.NumberOfWagons = reader.GetInt32(numberOfWagonsOrdinal);
            }

            int receivedOnOrdinal = reader.GetOrdinal("ReceivedOn");
            if(!reader.IsDBNull(receivedOnOrdinal))
            {
                result0.ReceivedOn = reader.GetDateTime(receivedOnOrdinal);
            }

            int receivedByOrdinal = reader.GetOrdinal("ReceivedBy");
            if(!reader.IsDBNull(receivedByOrdinal))
            {
                result0.ReceivedBy = reader.GetString(receivedByOrdinal);
            }

            int approvedOnOrdinal = reader.GetOrdinal("ApprovedOn");
            if(!reader.IsDBNull(approvedOnOrdinal))
            {
                // The On and By columns of each pair are checked separately. For example, a row
                // with ApprovedOn set and ApprovedBy NULL assigns only ApprovedOn, so a maintainer
                // cannot assume one implies the other.
                result0.ApprovedOn = reader.GetDateTime(approvedOnOrdinal);
            }

            int approvedByOrdinal = reader.GetOrdinal("ApprovedBy");
            if(!reader.IsDBNull(approvedByOrdinal))
            {
                result0.ApprovedBy = reader.GetString(approvedByOrdinal);
            }

            int reportedOnOrdinal = reader.GetOrdinal("ReportedOn");
            if(!reader.IsDBNull(reportedOnOrdinal))
            {
                result0.ReportedOn = reader.GetDateTime(reportedOnOrdinal);
            }

            int reportedByOrdinal = reader.GetOrdinal("ReportedBy");
            if(!reader.IsDBNull(reportedByOrdinal))
            {
                result0.ReportedBy = reader.GetString(reportedByOrdinal);
            }

            int invoicedOnOrdinal = reader.GetOrdinal("InvoicedOn");
            if(!reader.IsDBNull(invoicedOnOrdinal))
            {
                result0.InvoicedOn = reader.GetDateTime(invoicedOnOrdinal);
            }

            int invoicedByOrdinal = reader.GetOrdinal("InvoicedBy");
            if(!reader.IsDBNull(invoicedByOrdinal))
            {
                result0.InvoicedBy = reader.GetString(invoicedByOrdinal);
            }

            int cancelledOnOrdinal = reader.GetOrdinal("CancelledOn");
            if(!reader.IsDBNull(cancelledOnOrdinal))
            {
                result0.CancelledOn = reader.GetDateTime(cancelledOnOrdinal);
            }

            int cancelledByOrdinal = reader.GetOrdinal("CancelledBy");
            if(!reader.IsDBNull(cancelledByOrdinal))
            {
                result0.CancelledBy = reader.GetString(cancelledByOrdinal);
            }

            int sampleMethodOrdinal = reader.GetOrdinal("SampleMethod");
            if(!reader.IsDBNull(sampleMethodOrdinal))
            {
                result0.SampleMethod = reader.GetString(sampleMethodOrdinal);
            }

            int invoiceIDOrdinal = reader.GetOrdinal("InvoiceID");
            if(!reader.IsDBNull(invoiceIDOrdinal))
            {
                // InvoiceID is only the identifier. No invoice data is fetched or joined in this
                // method.
                result0.InvoiceID = reader.GetInt32(invoiceIDOrdinal);
            }

            int shiftOrdinal = reader.GetOrdinal("Shift");
            if(!reader.IsDBNull(shiftOrdinal))
            {
                result0.Shift = reader.GetString(shiftOrdinal);
            }

            int verifiedOnOrdinal = reader.GetOrdinal("VerifiedOn");
            if(!reader.IsDBNull(verifiedOnOrdinal))
            {
                result0.VerifiedOn = reader.GetDateTime(verifiedOnOrdinal);
            }

            int verifiedByOrdinal = reader.GetOrdinal("VerifiedBy");
            if(!reader.IsDBNull(verifiedByOrdinal))
            {
                result0.VerifiedBy = reader.GetString(verifiedByOrdinal);
            }

            int sampleTonnageOrdinal = reader.GetOrdinal("SampleTonnage");
            if(!reader.IsDBNull(sampleTonnageOrdinal))
            {
                result0.SampleTonnage = reader.GetDecimal(sampleTonnageOrdinal);
            }

            int oldSampleIDOrdinal = reader.GetOrdinal("OldSampleID");
            if(!reader.IsDBNull(oldSampleIDOrdinal))
            {
                // OldSampleID is copied as a plain number. Nothing here checks that it refers to
                // an existing sample.
                result0.OldSampleID = reader.GetInt64(oldSampleIDOrdinal);
            }

            int dumpStartDateOrdinal = reader.GetOrdinal("DumpStartDate");
            if(!reader.IsDBNull(dumpStartDateOrdinal))
            {
                result0.DumpStartDate = reader.GetDateTime(dumpStartDateOrdinal);
            }

            int dumpEndDateOrdinal = reader.GetOrdinal("DumpEndDate");
            if(!reader.IsDBNull(dumpEndDateOrdinal))
            {
                result0.DumpEndDate = reader.GetDateTime(dumpEndDateOrdinal);
            }

            int sampleingDateOrdinal = reader.GetOrdinal("SampleingDate");
            if(!reader.IsDBNull(sampleingDateOrdinal))
            {
                // The property name matches the column name exactly. A column renamed in the
                // result set must be renamed in this GetOrdinal string too, or the lookup throws.
                result0.SampleingDate = reader.GetDateTime(sampleingDateOrdinal);
            }

            int stockpileNoOrdinal = reader.GetOrdinal("StockpileNo");
            if(!reader.IsDBNull(stockpileNoOrdinal))
            {
                result0.StockpileNo = reader.GetString(stockpileNoOrdinal);
            }

            int coalConditionOrdinal = reader.GetOrdinal("CoalCondition");
            if(!reader.IsDBNull(coalConditionOrdinal))
            {
                result0.CoalCondition = reader.GetString(coalConditionOrdinal);
            }

            int custProductOrdinal = reader.GetOrdinal("CustProduct");
            if(!reader.IsDBNull(custProductOrdinal))
            {
                result0.CustProduct = reader.GetString(custProductOrdinal);
            }

            int sampledByOrdinal = reader.GetOrdinal("SampledBy");
            if(!reader.IsDBNull(sampledByOrdinal))
            {
                result0.SampledBy = reader.GetString(sampledByOrdinal);
            }

            int initialMassOrdinal = reader.GetOrdinal("InitialMass");
            if(!reader.IsDBNull(initialMassOrdinal))
            {
                result0.InitialMass = reader.GetDecimal(initialMassOrdinal);
            }

            int gradeOrdinal = reader.GetOrdinal("Grade");
            if(!reader.IsDBNull(gradeOrdinal))
            {
                result0.Grade = reader.GetString(gradeOrdinal);
            }

            int sampleStartTonOrdinal = reader.GetOrdinal("SampleStartTon");
            if(!reader.IsDBNull(sampleStartTonOrdinal))
            {
                // The start and end tons are copied independently with no ordering check. For
                // example, stored values 120.5 and 80.0 are both kept exactly as they are.
                result0.SampleStartTon = reader.GetDecimal(sampleStartTonOrdinal);
            }

            int sampleEndTonOrdinal = reader.GetOrdinal("SampleEndTon");
            if(!reader.IsDBNull(sampleEndTonOrdinal))
            {
                result0.SampleEndTon = reader.GetDecimal(sampleEndTonOrdinal);
            }

            int productOrdinal = reader.GetOrdinal("Product");
            if(!reader.IsDBNull(productOrdinal))
            {
                result0.Product = reader.GetString(productOrdinal);
            }

            int holeNumberOrdinal = reader.GetOrdinal("HoleNumber");
            if(!reader.IsDBNull(holeNumberOrdinal))
            {
                result0.HoleNumber = reader.GetString(holeNumberOrdinal);
            }

            int fromDepthOrdinal = reader.GetOrdinal("FromDepth");
            if(!reader.IsDBNull(fromDepthOrdinal))
            {
                result0.FromDepth = reader.GetDecimal(fromDepthOrdinal);
            }

            int toDepthOrdinal = reader.GetOrdinal("ToDepth");
            if(!reader.IsDBNull(toDepthOrdinal))
            {
                result0.ToDepth = reader.GetDecimal(toDepthOrdinal);
            }

            int thicknessOrdinal = reader.GetOrdinal("Thickness");
            if(!reader.IsDBNull(thicknessOrdinal))
            {
                // Thickness comes from its own column and is not derived from the depths here. For
                // example, FromDepth 10.0, ToDepth 12.5 and a stored Thickness of 3.0 give a
                // Sample with Thickness 3.0.
                result0.Thickness = reader.GetDecimal(thicknessOrdinal);
            }

            int linearRecoveryOrdinal = reader.GetOrdinal("LinearRecovery");
            if(!reader.IsDBNull(linearRecoveryOrdinal))
            {
                result0.LinearRecovery = reader.GetDecimal(linearRecoveryOrdinal);
            }

            int seamOrdinal = reader.GetOrdinal("Seam");
            if(!reader.IsDBNull(seamOrdinal))
            {
                result0.Seam = reader.GetString(seamOrdinal);
            }

            int plyOrdinal = reader.GetOrdinal("Ply");
            if(!reader.IsDBNull(plyOrdinal))
            {
                result0.Ply = reader.GetString(plyOrdinal);
            }

            int coreSizeOrdinal = reader.GetOrdinal("CoreSize");
            if(!reader.IsDBNull(coreSizeOrdinal))
            {
                result0.CoreSize = reader.GetDecimal(coreSizeOrdinal);
            }

            int drumOrdinal = reader.GetOrdinal("Drum");
            if(!reader.IsDBNull(drumOrdinal))
            {
                result0.Drum = reader.GetString(drumOrdinal);
            }

            int eastingOrdinal = reader.GetOrdinal("Easting");
            if(!reader.IsDBNull(eastingOrdinal))
            {
                // Easting and Northing are read as strings, so no numeric parsing or coordinate
                // validation happens here. Whatever text the column holds is what the Sample
                // carries.
                result0.Easting = reader.GetString(eastingOrdinal);
            }

            int northingOrdinal = reader.GetOrdinal("Northing");
            if(!reader.IsDBNull(northingOrdinal))
            {
                result0.Northing = reader.GetString(northingOrdinal);
            }

            int dispatchDateOrdinal = reader.GetOrdinal("DispatchDate");
            if(!reader.IsDBNull(dispatchDateOrdinal))
            {
                result0.DispatchDate = reader.GetDateTime(dispatchDateOrdinal);
            }

            int stageOrdinal = reader.GetOrdinal("Stage");
            if(!reader.IsDBNull(stageOrdinal))
            {
                result0.Stage = reader.GetInt32(stageOrdinal);
            }

            int priorityOrdinal = reader.GetOrdinal("Priority");
            if(!reader.IsDBNull(priorityOrdinal))
            {
                result0.Priority = reader.GetInt32(priorityOrdinal);
            }

            int parentSampleIDOrdinal = reader.GetOrdinal("ParentSampleID");
            if(!reader.IsDBNull(parentSampleIDOrdinal))
            {
                // Only the parent's ID is copied. The parent Sample itself is not loaded, so
                // building a hierarchy is up to the caller.
                result0.ParentSampleID = reader.GetInt64(parentSampleIDOrdinal);
            }

            int jobWorkflowIDOrdinal = reader.GetOrdinal("JobWorkflowID");
            if(!reader.IsDBNull(jobWorkflowIDOrdinal))
            {
                result0.JobWorkflowID = reader.GetInt32(jobWorkflowIDOrdinal);
            }

            int composedSampleIDsOrdinal = reader.GetOrdinal("ComposedSampleIDs");
            if(!reader.IsDBNull(composedSampleIDsOrdinal))
            {
                // ComposedSampleIDs arrives as one string and is stored unsplit. Turning it into
                // individual IDs is left to whoever consumes the property.
                result0.ComposedSampleIDs = reader.GetString(composedSampleIDsOrdinal);
            }

            int coreDiameterOrdinal = reader.GetOrdinal("CoreDiameter");
            if(!reader.IsDBNull(coreDiameterOrdinal))
            {
                result0.CoreDiameter = reader.GetDecimal(coreDiameterOrdinal);
            }

            int departmentIDOrdinal = reader.GetOrdinal("DepartmentID");
            if(!reader.IsDBNull(departmentIDOrdinal))
            {
                result0.DepartmentID = reader.GetInt32(departmentIDOrdinal);
            }

            int vFBottleOrdinal = reader.GetOrdinal("VFBottle");
            if(!reader.IsDBNull(vFBottleOrdinal))
            {
                // VFBottle is the second boolean column after CatchWeigth and follows the same
                // null handling.
                result0.VFBottle = reader.GetBoolean(vFBottleOrdinal);
            }

            int sentFromOrdinal = reader.GetOrdinal("SentFrom");
            if(!reader.IsDBNull(sentFromOrdinal))
            {
                result0.SentFrom = reader.GetString(sentFromOrdinal);
            }

            int sentByOrdinal = reader.GetOrdinal("SentBy");
            if(!reader.IsDBNull(sentByOrdinal))
            {
                result0.SentBy = reader.GetString(sentByOrdinal);
            }

            int sentOnOrdinal = reader.GetOrdinal("SentOn");
            if(!reader.IsDBNull(sentOnOrdinal))
            {
                result0.SentOn = reader.GetDateTime(sentOnOrdinal);
            }

            int sampleInfoOrdinal = reader.GetOrdinal("SampleInfo");
            if(!reader.IsDBNull(sampleInfoOrdinal))
            {
                result0.SampleInfo = reader.GetString(sampleInfoOrdinal);
            }

            int collectedByOrdinal = reader.GetOrdinal("CollectedBy");
            if(!reader.IsDBNull(collectedByOrdinal))
            {
                result0.CollectedBy = reader.GetString(collectedByOrdinal);
            }

            int collectedOnOrdinal = reader.GetOrdinal("CollectedOn");
            if(!reader.IsDBNull(collectedOnOrdinal))
            {
                result0.CollectedOn = reader.GetDateTime(collectedOnOrdinal);
            }

            int submittedByOrdinal = reader.GetOrdinal("SubmittedBy");
            if(!reader.IsDBNull(submittedByOrdinal))
            {
                result0.SubmittedBy = reader.GetString(submittedByOrdinal);
            }

            int submittedOnOrdinal = reader.GetOrdinal("SubmittedOn");
            if(!reader.IsDBNull(submittedOnOrdinal))
            {
                result0.SubmittedOn = reader.GetDateTime(submittedOnOrdinal);
            }

            int collectedFromOrdinal = reader.GetOrdinal("CollectedFrom");
            if(!reader.IsDBNull(collectedFromOrdinal))
            {
                result0.CollectedFrom = reader.GetString(collectedFromOrdinal);
            }

            int jobFieldTemplateIDOrdinal = reader.GetOrdinal("JobFieldTemplateID");
            if(!reader.IsDBNull(jobFieldTemplateIDOrdinal))
            {
                result0.JobFieldTemplateID = reader.GetInt32(jobFieldTemplateIDOrdinal);
            }

            int siteIDOrdinal = reader.GetOrdinal("SiteID");
            if(!reader.IsDBNull(siteIDOrdinal))
            {
                result0.SiteID = reader.GetInt32(siteIDOrdinal);
            }

            int subSiteIDOrdinal = reader.GetOrdinal("SubSiteID");
            if(!reader.IsDBNull(subSiteIDOrdinal))
            {
                result0.SubSiteID = reader.GetInt32(subSiteIDOrdinal);
            }

            int assetPartIDOrdinal = reader.GetOrdinal("AssetPartID");
            if(!reader.IsDBNull(assetPartIDOrdinal))
            {
                // Any column added after this one needs both a GetOrdinal name that the result set
                // actually contains and its own null check, matching the blocks above.
                result0.AssetPartID = reader.GetInt32(assetPartIDOrdinal);
            }

            // The Sample is returned even if every cell was null, in which case it holds only its
            // constructor defaults.
            return result0;
        }
    }
}
