/*
 * Builds a Sample for the printing query from the current row of a data reader, copying each named
 * column into the matching property only when it holds a value. The column list matches the other
 * sample factory except that CoreDiameter is never read, so Samples built here keep CoreDiameter
 * at a new Sample's default. Columns are found by name, so the result set may order them freely. A
 * column missing from the result makes GetOrdinal throw and aborts the whole row. The caller
 * positions the reader and calls Construct once per row.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state between calls; each call reads only from the reader it is given.
    /// </summary>
    internal class GetSampleWithNoFlagsForPrintingFactory : IDomainObjectFactory<Sample>
    {
        /// <summary>
        /// The reader must already be on the row to convert; Construct takes values from it without
        /// calling Read.
        /// </summary>
        public Sample Construct(IDataReader reader)
        {
            // A new Sample is made per row, so changing one returned object never affects another.
            Sample domainObject = new Sample();

            // Each ordinal is resolved by name on every call rather than cached. This keeps the
            // factory independent of column position, at the cost of one name lookup per column
            // per row.
            int ordCatchWeigth = reader.GetOrdinal("CatchWeigth");
            // CatchWeigth is read with GetBoolean, so the column must come back as a boolean-typed
            // value. The guard skips it when NULL.
            if (!reader.IsDBNull(ordCatchWeigth)) { domainObject.CatchWeigth = reader.GetBoolean(ordCatchWeigth); }
            int ordClientSampleNo = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordClientSampleNo)) { domainObject.ClientSampleNo = reader.GetString(ordClientSampleNo); }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy)) { domainObject.CreatedBy = reader.GetString(ordCreatedBy); }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn)) { domainObject.CreatedOn = reader.GetDateTime(ordCreatedOn); }
            // Flags is stored as one 64-bit value; no individual bit is examined here.
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags)) { domainObject.Flags = reader.GetInt64(ordFlags); }
            // Key and barcode columns use GetInt64, while LocationID and the category, status and
            // configuration IDs use GetInt32. If the procedure changes a column's stored type, the
            // matching getter must change too, because a mismatch can throw InvalidCastException.
            int ordJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordJobID)) { domainObject.JobID = reader.GetInt64(ordJobID); }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy)) { domainObject.LastUpdatedBy = reader.GetString(ordLastUpdatedBy); }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn)) { domainObject.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn); }
            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordLocationID)) { domainObject.LocationID = reader.GetInt32(ordLocationID); }
            int ordPrefix = reader.GetOrdinal("Prefix");
            if (!reader.IsDBNull(ordPrefix)) { domainObject.Prefix = reader.GetString(ordPrefix); }
            int ordSampleBarcode = reader.GetOrdinal("SampleBarcode");
            if (!reader.IsDBNull(ordSampleBarcode)) { domainObject.SampleBarcode = reader.GetInt64(ordSampleBarcode); }
            int ordSampleCategoryID = reader.GetOrdinal("SampleCategoryID");
            if (!reader.IsDBNull(ordSampleCategoryID)) { domainObject.SampleCategoryID = reader.GetInt32(ordSampleCategoryID); }
            int ordSampleID = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordSampleID)) { domainObject.SampleID = reader.GetInt64(ordSampleID); }
            int ordSampleSequence = reader.GetOrdinal("SampleSequence");
            if (!reader.IsDBNull(ordSampleSequence)) { domainObject.SampleSequence = reader.GetInt32(ordSampleSequence); }
            int ordStatusID = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordStatusID)) { domainObject.StatusID = reader.GetInt32(ordStatusID); }
            int ordSuffix = reader.GetOrdinal("Suffix");
            if (!reader.IsDBNull(ordSuffix)) { domainObject.Suffix = reader.GetString(ordSuffix); }
            int ordJobSampleConfigurationID = reader.GetOrdinal("JobSampleConfigurationID");
            if (!reader.IsDBNull(ordJobSampleConfigurationID)) { domainObject.JobSampleConfigurationID = reader.GetInt32(ordJobSampleConfigurationID); }
            int ordInvoiceID = reader.GetOrdinal("InvoiceID");
            if (!reader.IsDBNull(ordInvoiceID)) { domainObject.InvoiceID = reader.GetInt32(ordInvoiceID); }
            int ordShift = reader.GetOrdinal("Shift");
            if (!reader.IsDBNull(ordShift)) { domainObject.Shift = reader.GetString(ordShift); }
            // Verification time and user are separate columns, and either may be NULL without the
            // other. A Sample can therefore carry VerifiedBy with no VerifiedOn.
            int ordVerifiedOn = reader.GetOrdinal("VerifiedOn");
            if (!reader.IsDBNull(ordVerifiedOn)) { domainObject.VerifiedOn = reader.GetDateTime(ordVerifiedOn); }
            int ordVerifiedBy = reader.GetOrdinal("VerifiedBy");
            if (!reader.IsDBNull(ordVerifiedBy)) { domainObject.VerifiedBy = reader.GetString(ordVerifiedBy); }
            // Quantities such as tonnage, mass, depths, thickness, recovery and core size use
            // GetDecimal, which keeps the stored decimal digits.
            int ordSampleTonnage = reader.GetOrdinal("SampleTonnage");
            if (!reader.IsDBNull(ordSampleTonnage)) { domainObject.SampleTonnage = reader.GetDecimal(ordSampleTonnage); }
            int ordCustProduct = reader.GetOrdinal("CustProduct");
            if (!reader.IsDBNull(ordCustProduct)) { domainObject.CustProduct = reader.GetString(ordCustProduct); }
            int ordOldSampleID = reader.GetOrdinal("OldSampleID");
            if (!reader.IsDBNull(ordOldSampleID)) { domainObject.OldSampleID = reader.GetInt64(ordOldSampleID); }
            int ordSampledBy = reader.GetOrdinal("SampledBy");
            if (!reader.IsDBNull(ordSampledBy)) { domainObject.SampledBy = reader.GetString(ordSampledBy); }
            int ordInitialMass = reader.GetOrdinal("InitialMass");
            if (!reader.IsDBNull(ordInitialMass)) { domainObject.InitialMass = reader.GetDecimal(ordInitialMass); }
            int ordGrade = reader.GetOrdinal("Grade");
            if (!reader.IsDBNull(ordGrade)) { domainObject.Grade = reader.GetString(ordGrade); }
            // Start and end tonnage are not compared with each other or with SampleTonnage; each
            // is copied as it stands.
            int ordSampleStartTon = reader.GetOrdinal("SampleStartTon");
            if (!reader.IsDBNull(ordSampleStartTon)) { domainObject.SampleStartTon = reader.GetDecimal(ordSampleStartTon); }
            int ordSampleEndTon = reader.GetOrdinal("SampleEndTon");
            if (!reader.IsDBNull(ordSampleEndTon)) { domainObject.SampleEndTon = reader.GetDecimal(ordSampleEndTon); }
            int ordProduct = reader.GetOrdinal("Product");
            if (!reader.IsDBNull(ordProduct)) { domainObject.Product = reader.GetString(ordProduct); }
            int ordHoleNumber = reader.GetOrdinal("HoleNumber");
            if (!reader.IsDBNull(ordHoleNumber)) { domainObject.HoleNumber = reader.GetString(ordHoleNumber); }
            // Each depth is guarded on its own. With FromDepth 3.2 and ToDepth NULL, only
            // FromDepth is set and ToDepth keeps its default.
            int ordFromDepth = reader.GetOrdinal("FromDepth");
            if (!reader.IsDBNull(ordFromDepth)) { domainObject.FromDepth = reader.GetDecimal(ordFromDepth); }
            int ordToDepth = reader.GetOrdinal("ToDepth");
            if (!reader.IsDBNull(ordToDepth)) { domainObject.ToDepth = reader.GetDecimal(ordToDepth); }
            int ordThickness = reader.GetOrdinal("Thickness");
            if (!reader.IsDBNull(ordThickness)) { domainObject.Thickness = reader.GetDecimal(ordThickness); }
            int ordLinearRecovery = reader.GetOrdinal("LinearRecovery");
            if (!reader.IsDBNull(ordLinearRecovery)) { domainObject.LinearRecovery = reader.GetDecimal(ordLinearRecovery); }
            int ordSeam = reader.GetOrdinal("Seam");
            if (!reader.IsDBNull(ordSeam)) { domainObject.Seam = reader.GetString(ordSeam); }
            int ordPly = reader.GetOrdinal("Ply");
            if (!reader.IsDBNull(ordPly)) { domainObject.Ply = reader.GetString(ordPly); }
            int ordCoreSize = reader.GetOrdinal("CoreSize");
            if (!reader.IsDBNull(ordCoreSize)) { domainObject.CoreSize = reader.GetDecimal(ordCoreSize); }

            // Drum, Easting and Northing are strings, so coordinate text is kept exactly as
            // stored.
            int ordDrum = reader.GetOrdinal("Drum");
            if (!reader.IsDBNull(ordDrum)) { domainObject.Drum = reader.GetString(ordDrum); }
            int ordEasting = reader.GetOrdinal("Easting");
            if (!reader.IsDBNull(ordEasting)) { domainObject.Easting = reader.GetString(ordEasting); }
            int ordNorthing = reader.GetOrdinal("Northing");
            if (!reader.IsDBNull(ordNorthing)) { domainObject.Northing = reader.GetString(ordNorthing); }
            int ordDispatchDate = reader.GetOrdinal("DispatchDate");
            if (!reader.IsDBNull(ordDispatchDate)) { domainObject.DispatchDate = reader.GetDateTime(ordDispatchDate); }
            int ordStage = reader.GetOrdinal("Stage");
            if (!reader.IsDBNull(ordStage)) { domainObject.Stage = reader.GetInt32(ordStage); }
            int ordPriority = reader.GetOrdinal("Priority");
            if (!reader.IsDBNull(ordPriority)) { domainObject.Priority = reader.GetInt32(ordPriority); }
            // ParentSampleID is copied as a plain value; no parent row is looked up here.
            int ordParentSampleID = reader.GetOrdinal("ParentSampleID");
            if (!reader.IsDBNull(ordParentSampleID)) { domainObject.ParentSampleID = reader.GetInt64(ordParentSampleID); }
            int ordJobWorkflowID = reader.GetOrdinal("JobWorkflowID");
            if (!reader.IsDBNull(ordJobWorkflowID)) { domainObject.JobWorkflowID = reader.GetInt32(ordJobWorkflowID); }
            // ComposedSampleIDs arrives as one string and is stored without being split.
            int ordComposedSampleIDs = reader.GetOrdinal("ComposedSampleIDs");
            if (!reader.IsDBNull(ordComposedSampleIDs)) { domainObject.ComposedSampleIDs = reader.GetString(ordComposedSampleIDs); }

            // Where the other factory reads CoreDiameter, this one goes straight on to
            // DepartmentID. A CoreDiameter column in the printing result is simply ignored.
            int ordDepartmentID = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(ordDepartmentID)) { domainObject.DepartmentID = reader.GetInt32(ordDepartmentID); }
            int ordSampleInfo = reader.GetOrdinal("SampleInfo");
            if (!reader.IsDBNull(ordSampleInfo)) { domainObject.SampleInfo = reader.GetString(ordSampleInfo); }
            int ordCollectedBy = reader.GetOrdinal("CollectedBy");
            if (!reader.IsDBNull(ordCollectedBy)) { domainObject.CollectedBy = reader.GetString(ordCollectedBy); }
            // Collection, submission and dispatch timestamps are taken from GetDateTime as the
            // provider returns them, with no time-zone conversion here.
            int ordCollectedOn = reader.GetOrdinal("CollectedOn");
            if (!reader.IsDBNull(ordCollectedOn)) { domainObject.CollectedOn = reader.GetDateTime(ordCollectedOn); }
            int ordSubmittedBy = reader.GetOrdinal("SubmittedBy");
            if (!reader.IsDBNull(ordSubmittedBy)) { domainObject.SubmittedBy = reader.GetString(ordSubmittedBy); }
            int ordSubmittedOn = reader.GetOrdinal("SubmittedOn");
            if (!reader.IsDBNull(ordSubmittedOn)) { domainObject.SubmittedOn = reader.GetDateTime(ordSubmittedOn); }
            int ordCollectedFrom = reader.GetOrdinal("CollectedFrom");
            if (!reader.IsDBNull(ordCollectedFrom)) { domainObject.CollectedFrom = reader.GetString(ordCollectedFrom); }
            int ordJobFieldTemplateID = reader.GetOrdinal("JobFieldTemplateID");
            if (!reader.IsDBNull(ordJobFieldTemplateID)) { domainObject.JobFieldTemplateID = reader.GetInt32(ordJobFieldTemplateID); }
            int ordSiteID = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ordSiteID)) { domainObject.SiteID = reader.GetInt32(ordSiteID); }
            int ordSubSiteID = reader.GetOrdinal("SubSiteID");
            if (!reader.IsDBNull(ordSubSiteID)) { domainObject.SubSiteID = reader.GetInt32(ordSubSiteID); }
            // AssetPartID is the last column read; any further columns in the result are ignored.
            int ordAssetPartID = reader.GetOrdinal("AssetPartID");
            if (!reader.IsDBNull(ordAssetPartID)) { domainObject.AssetPartID = reader.GetInt32(ordAssetPartID); }

            // The Sample is returned even if every guarded column was NULL, in which case only
            // constructor defaults remain.
            return domainObject;
        }
    }
}
