/*
 * Turns the reader's current row into a Sample entity, working through a long fixed list of
 * columns in one pass. For each column it finds the ordinal by name and skips the column when it
 * is NULL. Otherwise it reads the value with the getter for its stored type (Int16, Int32, Int64,
 * Decimal, DateTime, Boolean or String) and assigns the matching property. That list of names and
 * getter types is the contract with the query's result shape: a missing name or a mismatched type
 * throws, and no Sample comes back for that row. Construct never advances the reader, so the
 * caller moves through rows and calls it once for each.
 */
using System.Data;

using BEnt = BraveNor.LIMS.DAL.BusinessEntities;
using Fact = BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DomainObject factory
    /// </summary>
    internal class ProcessManySampleXMLFactory : Fact.IDomainObjectFactory<BEnt.Sample>
    {
        /// <summary>
        /// Construct DomainObject from DataReader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public BEnt.Sample Construct(IDataReader reader)
        {
            // Each call creates its own Sample, so entities from different rows never share state,
            // and properties whose columns are NULL keep what this constructor gives them.
            BEnt.Sample domainObject = new BEnt.Sample();
            // The single ordinal variable is overwritten before every read, so a stale index from
            // the previous column is never used.
            int ordinal;

            // Columns are found by name, so the method does not depend on their order in the
            // result set, but a column missing from the result makes GetOrdinal throw.
            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
            {
                // SampleID is read as a 64-bit integer, as are JobID, OldSampleID, ParentSampleID
                // and ChartSetID, so their columns must be a 64-bit integer type.
                domainObject.SampleID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                // LocationID uses a 32-bit read; the key reads in this method mix Int16, Int32 and
                // Int64, and each must agree with its column's stored type.
                domainObject.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
            {
                // A NULL StatusID skips the assignment instead of writing any value, so the
                // property keeps whatever the new Sample started with.
                domainObject.StatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleCategoryID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleCategoryID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleBarcode");
            if (!reader.IsDBNull(ordinal))
            {
                // SampleBarcode comes back as a 64-bit number rather than text, so it can hold
                // values beyond the 32-bit range, such as 5000000000.
                domainObject.SampleBarcode = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordinal))
            {
                // ClientSampleNo, Prefix and Suffix are copied as separate strings, and nothing
                // here joins them or trims whitespace.
                domainObject.ClientSampleNo = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Prefix");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Prefix = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Suffix");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Suffix = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CatchWeigth");
            if (!reader.IsDBNull(ordinal))
            {
                // CatchWeigth uses a Boolean read, so the column must be a bit type; VFBottle
                // further down follows the same rule.
                domainObject.CatchWeigth = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                // Flags is 64-bit for a Sample, unlike the 32-bit Flags of the SampleToSpec
                // factories, so values above 2147483647 fit here.
                domainObject.Flags = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleSequence");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleSequence = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // Audit timestamps and user names come in On/By pairs that are read independently,
                // so a row may fill LastUpdatedOn and leave LastUpdatedBy NULL, or the reverse.
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("OldSampleID");
            if (!reader.IsDBNull(ordinal))
            {
                // OldSampleID and ParentSampleID are separate 64-bit reads, and either can be NULL
                // without affecting SampleID.
                domainObject.OldSampleID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobSampleConfigurationID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.JobSampleConfigurationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CTAT");
            if (!reader.IsDBNull(ordinal))
            {
                // CTAT and EFD are read as 32-bit integers exactly as stored, with no scaling or
                // conversion in this method.
                domainObject.CTAT = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("EFD");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.EFD = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SpecType = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("EstTopSize");
            if (!reader.IsDBNull(ordinal))
            {
                // EstTopSize uses GetDecimal, which keeps the column's exact decimal value, so
                // 12.345 stays 12.345 rather than becoming a binary floating-point approximation.
                domainObject.EstTopSize = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("NumberOfBags");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.NumberOfBags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleStation");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleStation = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("MassReceived");
            if (!reader.IsDBNull(ordinal))
            {
                // MassReceived, like the other weights, depths and tonnages read with GetDecimal,
                // is assigned as a decimal, so later arithmetic keeps base-ten precision.
                domainObject.MassReceived = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("SubmissionID");
            if (!reader.IsDBNull(ordinal))
            {
                // SubmissionID and InvoiceID are 32-bit reads, unlike the 64-bit SampleID and
                // JobID, so their columns must be int rather than bigint.
                domainObject.SubmissionID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Description = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("TrainNumber");
            if (!reader.IsDBNull(ordinal))
            {
                // TrainNumber and ConsignmentNumber are read as text, so identifiers with letters
                // or leading zeros pass through unchanged.
                domainObject.TrainNumber = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ConsignmentNumber");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ConsignmentNumber = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("NumberOfWagons");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.NumberOfWagons = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ReceivedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // The received, approved, reported, invoiced, cancelled and verified timestamps
                // are each read on their own, and none is filled in from another when NULL.
                domainObject.ReceivedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("ReceivedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ReceivedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ApprovedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ApprovedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("ApprovedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ApprovedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ReportedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ReportedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("ReportedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ReportedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("InvoicedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.InvoicedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("InvoicedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.InvoicedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CancelledOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CancelledOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CancelledBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CancelledBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleMethod");
            if (!reader.IsDBNull(ordinal))
            {
                // SampleMethod and Shift are plain strings, and no lookup against a list of
                // allowed values happens here.
                domainObject.SampleMethod = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("InvoiceID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.InvoiceID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Shift");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Shift = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("VerifiedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.VerifiedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("VerifiedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.VerifiedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleTonnage");
            if (!reader.IsDBNull(ordinal))
            {
                // SampleTonnage, SampleStartTon and SampleEndTon are three separate decimal reads,
                // and the method copies each as stored without relating them to one another.
                domainObject.SampleTonnage = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("DumpStartDate");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.DumpStartDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("DumpEndDate");
            if (!reader.IsDBNull(ordinal))
            {
                // DumpStartDate and DumpEndDate are copied as read, so a row whose end precedes
                // its start still yields a Sample.
                domainObject.DumpEndDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleingDate");
            if (!reader.IsDBNull(ordinal))
            {
                // The name SampleingDate is used as it stands, and GetOrdinal must find this
                // spelling in the result set.
                domainObject.SampleingDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("StockpileNo");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.StockpileNo = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CoalCondition");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CoalCondition = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CustProduct");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CustProduct = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampledBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampledBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Product");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Product = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("HoleNumber");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.HoleNumber = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("FromDepth");
            if (!reader.IsDBNull(ordinal))
            {
                // FromDepth and ToDepth arrive as decimals, such as 12.50 and 14.75, and are
                // stored without any interval length being worked out from them.
                domainObject.FromDepth = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("ToDepth");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ToDepth = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("LinearRecovery");
            if (!reader.IsDBNull(ordinal))
            {
                // LinearRecovery is a decimal read with no range check, so negative or very large
                // values pass through unchanged.
                domainObject.LinearRecovery = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Seam");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Seam = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Ply");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Ply = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CoreSize");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CoreSize = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Drum");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Drum = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Easting");
            if (!reader.IsDBNull(ordinal))
            {
                // Easting and Northing are read as strings, not numbers, so coordinate text keeps
                // its original formatting and is not parsed here.
                domainObject.Easting = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Northing");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Northing = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DispatchDate");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.DispatchDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("Stage");
            if (!reader.IsDBNull(ordinal))
            {
                // Stage and Priority are 32-bit integers copied as stored, and their meaning is
                // not interpreted in this method.
                domainObject.Stage = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Priority");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Priority = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ParentSampleID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ParentSampleID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobWorkflowID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.JobWorkflowID = reader.GetInt32(ordinal);
            }
            // The column is looked up as "thickness"; the value fills Thickness.
            ordinal = reader.GetOrdinal("thickness");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Thickness = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("ComposedSampleIDs");
            if (!reader.IsDBNull(ordinal))
            {
                // ComposedSampleIDs arrives as a single string, and any list inside it is not
                // split or parsed by this method.
                domainObject.ComposedSampleIDs = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CoreDiameter");
            if (!reader.IsDBNull(ordinal))
            {
                // CoreDiameter and InitialMass are further decimal reads, each guarded for NULL on
                // its own, so one can be set while the other stays at its starting value.
                domainObject.CoreDiameter = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("InitialMass");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.InitialMass = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Grade");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Grade = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleStartTon");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleStartTon = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleEndTon");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleEndTon = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.DepartmentID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SealNumber");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SealNumber = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("RetainedSealNumber");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.RetainedSealNumber = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SamplingPointID");
            if (!reader.IsDBNull(ordinal))
            {
                // SamplingPointID, ProductID and ProductGradeID are read separately as 32-bit keys
                // and are not checked against each other.
                domainObject.SamplingPointID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ProductID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ProductGradeID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ProductGradeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ProductSulphurContent");
            if (!reader.IsDBNull(ordinal))
            {
                // ProductSulphurContent is read as text, not decimal, so a value like 0.45 reaches
                // the entity as the string "0.45".
                domainObject.ProductSulphurContent = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("VFBottle");
            if (!reader.IsDBNull(ordinal))
            {
                // VFBottle is the second Boolean read, and a NULL bit skips the assignment instead
                // of writing false.
                domainObject.VFBottle = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("SentFrom");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SentFrom = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SentBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SentBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SentOn");
            if (!reader.IsDBNull(ordinal))
            {
                // SentOn pairs with SentFrom and SentBy above, and the three are read
                // independently, so partial send details are possible.
                domainObject.SentOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LotRef");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LotRef = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SourceSystemSampleID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SourceSystemSampleID = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                // DivisionID is the only 16-bit read in the method, so its column must be a
                // smallint; a wider integer column would make GetInt16 fail.
                domainObject.DivisionID = reader.GetInt16(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleTypeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("AssetID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.AssetID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("AssetNameOther");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.AssetNameOther = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ProductOther");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.ProductOther = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DueDate");
            if (!reader.IsDBNull(ordinal))
            {
                // DueDate and DateCompleted are separate DateTime reads, and they are not compared
                // with each other here.
                domainObject.DueDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("DateCompleted");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.DateCompleted = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CompletedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CompletedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("FinalCondition");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.FinalCondition = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("FinalConditionColor");
            if (!reader.IsDBNull(ordinal))
            {
                // FinalConditionColor is copied as a string exactly as stored, and no colour
                // parsing happens here.
                domainObject.FinalConditionColor = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(ordinal))
            {
                // ChartSetID is a 64-bit read placed among 32-bit keys, so switching it to
                // GetInt32 would not match a bigint column.
                domainObject.ChartSetID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleInfo");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleInfo = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CollectedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CollectedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CollectedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // CollectedOn, SubmittedOn and their matching By columns follow the same
                // independent On/By pattern as the audit fields.
                domainObject.CollectedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("SubmittedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SubmittedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SubmittedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SubmittedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CollectedFrom");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CollectedFrom = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("JobFieldTemplateID");
            if (!reader.IsDBNull(ordinal))
            {
                // JobFieldTemplateID, SiteID, SubSiteID and AssetPartID are 32-bit keys read one
                // after another, each with the same NULL guard.
                domainObject.JobFieldTemplateID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SiteID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SubSiteID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SubSiteID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("AssetPartID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.AssetPartID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal))
            {
                // ActionRequired is the last column read, and every lookup above must succeed
                // before this point, so one bad column anywhere stops the whole row.
                domainObject.ActionRequired = reader.GetString(ordinal);
            }
            // The returned Sample has every non-NULL column copied in, and the reader is left on
            // the same row for the caller to advance.
            return domainObject;
        }
    }
}
