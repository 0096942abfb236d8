/*
 * Turns the current row of a data reader into one Sample by looking up 82 columns by name and
 * copying each non-null value into the matching property with a typed getter. The method is called
 * per row, keeps nothing between calls and looks every ordinal up again each time. A database-null
 * column is skipped, leaving that property as the new Sample starts it. A column missing from the
 * result set makes GetOrdinal fail before anything is returned, so the procedure's result set must
 * carry every name listed here.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleByJobIDWithNoFlagsFactory : IDomainObjectFactory<Sample>
    {
        public Sample Construct(IDataReader reader)
        {
            var item = new Sample();
            // CatchWeigth is looked up under exactly this spelling and read with GetBoolean, so
            // the column must hold a boolean value.
            var ordinal = reader.GetOrdinal("CatchWeigth");
            if (!reader.IsDBNull(ordinal))
            {
                item.CatchWeigth = reader.GetBoolean(ordinal);
            }
            // ClientSampleNo is kept as text, separate from the numeric SampleID and
            // SampleBarcode.
            ordinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordinal))
            {
                item.ClientSampleNo = reader.GetString(ordinal);
            }
            // CreatedBy and CreatedOn are null-checked separately, so a row can fill one and leave
            // the other at its starting value.
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.CreatedOn = reader.GetDateTime(ordinal);
            }
            // Flags, JobID, SampleBarcode, SampleID, OldSampleID and ParentSampleID are read with
            // GetInt64, while the remaining integer columns use GetInt32. A column whose stored
            // width differs from its getter cannot be read that way.
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                item.Flags = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                item.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                item.LocationID = reader.GetInt32(ordinal);
            }
            // Prefix and Suffix are copied as separate strings; nothing here joins them with
            // SampleSequence or SampleBarcode.
            ordinal = reader.GetOrdinal("Prefix");
            if (!reader.IsDBNull(ordinal))
            {
                item.Prefix = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleBarcode");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampleBarcode = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleCategoryID");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampleCategoryID = reader.GetInt32(ordinal);
            }
            // SampleID is treated like any other column: nothing checks that it is present, so a
            // row with a null SampleID still produces a Sample.
            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampleID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleSequence");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampleSequence = reader.GetInt32(ordinal);
            }
            // StatusID is taken as a raw integer, with no lookup or validation against known
            // statuses in this method.
            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
            {
                item.StatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Suffix");
            if (!reader.IsDBNull(ordinal))
            {
                item.Suffix = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("JobSampleConfigurationID");
            if (!reader.IsDBNull(ordinal))
            {
                item.JobSampleConfigurationID = reader.GetInt32(ordinal);
            }
            // CTAT and EFD are copied as plain 32-bit integers with no conversion or range check.
            ordinal = reader.GetOrdinal("CTAT");
            if (!reader.IsDBNull(ordinal))
            {
                item.CTAT = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("EFD");
            if (!reader.IsDBNull(ordinal))
            {
                item.EFD = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(ordinal))
            {
                item.SpecType = reader.GetString(ordinal);
            }
            // Decimal columns such as EstTopSize and MassReceived are copied with GetDecimal, and
            // no rounding or unit conversion is applied here.
            ordinal = reader.GetOrdinal("EstTopSize");
            if (!reader.IsDBNull(ordinal))
            {
                item.EstTopSize = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("NumberOfBags");
            if (!reader.IsDBNull(ordinal))
            {
                item.NumberOfBags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleStation");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampleStation = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("MassReceived");
            if (!reader.IsDBNull(ordinal))
            {
                item.MassReceived = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("SubmissionID");
            if (!reader.IsDBNull(ordinal))
            {
                item.SubmissionID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal))
            {
                item.Description = reader.GetString(ordinal);
            }
            // TrainNumber and ConsignmentNumber are strings, so leading zeros or letters in them
            // reach the Sample unchanged, while NumberOfWagons is read as an integer.
            ordinal = reader.GetOrdinal("TrainNumber");
            if (!reader.IsDBNull(ordinal))
            {
                item.TrainNumber = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ConsignmentNumber");
            if (!reader.IsDBNull(ordinal))
            {
                item.ConsignmentNumber = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("NumberOfWagons");
            if (!reader.IsDBNull(ordinal))
            {
                item.NumberOfWagons = reader.GetInt32(ordinal);
            }
            // ReceivedOn through CancelledBy come in On/By pairs, and each half is null-checked on
            // its own. A row with ReceivedOn set and ReceivedBy null therefore yields a Sample
            // with only the date filled.
            ordinal = reader.GetOrdinal("ReceivedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.ReceivedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("ReceivedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.ReceivedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ApprovedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.ApprovedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("ApprovedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.ApprovedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ReportedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.ReportedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("ReportedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.ReportedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("InvoicedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.InvoicedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("InvoicedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.InvoicedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CancelledOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.CancelledOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CancelledBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.CancelledBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleMethod");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampleMethod = reader.GetString(ordinal);
            }
            // InvoiceID is read independently of InvoicedOn and InvoicedBy, so any of the three
            // can be present without the others.
            ordinal = reader.GetOrdinal("InvoiceID");
            if (!reader.IsDBNull(ordinal))
            {
                item.InvoiceID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Shift");
            if (!reader.IsDBNull(ordinal))
            {
                item.Shift = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("VerifiedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.VerifiedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("VerifiedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.VerifiedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleTonnage");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampleTonnage = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("CustProduct");
            if (!reader.IsDBNull(ordinal))
            {
                item.CustProduct = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("OldSampleID");
            if (!reader.IsDBNull(ordinal))
            {
                item.OldSampleID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("SampledBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampledBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("InitialMass");
            if (!reader.IsDBNull(ordinal))
            {
                item.InitialMass = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Grade");
            if (!reader.IsDBNull(ordinal))
            {
                item.Grade = reader.GetString(ordinal);
            }
            // SampleStartTon and SampleEndTon are copied as given, with no comparison between them
            // here.
            ordinal = reader.GetOrdinal("SampleStartTon");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampleStartTon = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleEndTon");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampleEndTon = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Product");
            if (!reader.IsDBNull(ordinal))
            {
                item.Product = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("HoleNumber");
            if (!reader.IsDBNull(ordinal))
            {
                item.HoleNumber = reader.GetString(ordinal);
            }
            // FromDepth, ToDepth and Thickness each come from their own column, and Thickness is
            // not computed from the depths here. A row with depths 10.5 and 12.0 and a stored
            // Thickness of 1.2 gives a Sample holding 1.2.
            ordinal = reader.GetOrdinal("FromDepth");
            if (!reader.IsDBNull(ordinal))
            {
                item.FromDepth = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("ToDepth");
            if (!reader.IsDBNull(ordinal))
            {
                item.ToDepth = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Thickness");
            if (!reader.IsDBNull(ordinal))
            {
                item.Thickness = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("LinearRecovery");
            if (!reader.IsDBNull(ordinal))
            {
                item.LinearRecovery = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Seam");
            if (!reader.IsDBNull(ordinal))
            {
                item.Seam = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Ply");
            if (!reader.IsDBNull(ordinal))
            {
                item.Ply = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CoreSize");
            if (!reader.IsDBNull(ordinal))
            {
                item.CoreSize = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Drum");
            if (!reader.IsDBNull(ordinal))
            {
                item.Drum = reader.GetString(ordinal);
            }
            // Easting and Northing are read as strings rather than numbers, so any formatting in
            // the column reaches the Sample as stored.
            ordinal = reader.GetOrdinal("Easting");
            if (!reader.IsDBNull(ordinal))
            {
                item.Easting = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Northing");
            if (!reader.IsDBNull(ordinal))
            {
                item.Northing = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DispatchDate");
            if (!reader.IsDBNull(ordinal))
            {
                item.DispatchDate = reader.GetDateTime(ordinal);
            }
            // Stage and Priority are plain integers, and no mapping to named values happens in
            // this method.
            ordinal = reader.GetOrdinal("Stage");
            if (!reader.IsDBNull(ordinal))
            {
                item.Stage = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Priority");
            if (!reader.IsDBNull(ordinal))
            {
                item.Priority = reader.GetInt32(ordinal);
            }
            // A null ParentSampleID leaves the property at its starting value rather than writing
            // zero.
            ordinal = reader.GetOrdinal("ParentSampleID");
            if (!reader.IsDBNull(ordinal))
            {
                item.ParentSampleID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobWorkflowID");
            if (!reader.IsDBNull(ordinal))
            {
                item.JobWorkflowID = reader.GetInt32(ordinal);
            }
            // ComposedSampleIDs arrives as one string and is stored whole; it is not split into
            // separate IDs here.
            ordinal = reader.GetOrdinal("ComposedSampleIDs");
            if (!reader.IsDBNull(ordinal))
            {
                item.ComposedSampleIDs = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CoreDiameter");
            if (!reader.IsDBNull(ordinal))
            {
                item.CoreDiameter = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(ordinal))
            {
                item.DepartmentID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleInfo");
            if (!reader.IsDBNull(ordinal))
            {
                item.SampleInfo = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CollectedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.CollectedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CollectedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.CollectedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("SubmittedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.SubmittedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SubmittedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.SubmittedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CollectedFrom");
            if (!reader.IsDBNull(ordinal))
            {
                item.CollectedFrom = reader.GetString(ordinal);
            }
            // The last columns, JobFieldTemplateID through AssetPartID, are 32-bit IDs. A result
            // set lacking any of them fails at GetOrdinal after the earlier properties are filled,
            // and no Sample is returned.
            ordinal = reader.GetOrdinal("JobFieldTemplateID");
            if (!reader.IsDBNull(ordinal))
            {
                item.JobFieldTemplateID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ordinal))
            {
                item.SiteID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SubSiteID");
            if (!reader.IsDBNull(ordinal))
            {
                item.SubSiteID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("AssetPartID");
            if (!reader.IsDBNull(ordinal))
            {
                item.AssetPartID = reader.GetInt32(ordinal);
            }
            // The reader is not advanced here, so moving to the next row is left to the caller.
            return item;
        }
    }
}
