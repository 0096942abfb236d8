/*
 * Turns the row a data reader is currently on into a new Sample, one column at a time. Each column
 * is found by name through GetOrdinal and copied into the Sample property of the same spelling
 * only when its value is not NULL, so a NULL column leaves that property as a newly constructed
 * Sample has it. Column order in the result set does not matter, but every named column must be
 * present or GetOrdinal throws and no Sample is returned. The reader is not advanced here; the
 * caller moves it to a row and calls Construct once per row.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// It keeps no fields, so one instance can build Samples for any number of rows. It reads the
    /// same column list as the printing factory plus CoreDiameter.
    /// </summary>
    internal class GetSampleWithNoFlagsAndExcludeStdFactory : IDomainObjectFactory<Sample>
    {
        /// <summary>
        /// Expects the reader to be on a row already; Construct only reads that row's values and
        /// does not call Read.
        /// </summary>
        public Sample Construct(IDataReader reader)
        {
            // Each call creates its own Sample, so objects built from successive rows never share
            // state.
            Sample domainObject = new Sample();

            // Ordinals are looked up by name on every call, once per column per row. The name is
            // all that ties a column to its property, so if the procedure renames a result column
            // it must be renamed here too.
            int ordCatchWeigth = reader.GetOrdinal("CatchWeigth");
            // IsDBNull is checked before each typed getter because those getters cannot represent
            // a database NULL.
            if (!reader.IsDBNull(ordCatchWeigth)) { domainObject.CatchWeigth = reader.GetBoolean(ordCatchWeigth); }
            int ordClientSampleNo = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordClientSampleNo)) { domainObject.ClientSampleNo = reader.GetString(ordClientSampleNo); }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy)) { domainObject.CreatedBy = reader.GetString(ordCreatedBy); }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn)) { domainObject.CreatedOn = reader.GetDateTime(ordCreatedOn); }
            // Flags, JobID, SampleBarcode and SampleID are read with GetInt64, while LocationID,
            // SampleCategoryID and the other nearby IDs use GetInt32. Each getter has to match the
            // column's stored type, because a mismatch can throw InvalidCastException instead of
            // converting.
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags)) { domainObject.Flags = reader.GetInt64(ordFlags); }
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
            // The barcode is numeric, held as a 64-bit integer rather than text.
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
            int ordVerifiedOn = reader.GetOrdinal("VerifiedOn");
            if (!reader.IsDBNull(ordVerifiedOn)) { domainObject.VerifiedOn = reader.GetDateTime(ordVerifiedOn); }
            int ordVerifiedBy = reader.GetOrdinal("VerifiedBy");
            if (!reader.IsDBNull(ordVerifiedBy)) { domainObject.VerifiedBy = reader.GetString(ordVerifiedBy); }
            // Tonnage and mass values use GetDecimal, so they keep the decimal digits the database
            // returns instead of going through floating point.
            int ordSampleTonnage = reader.GetOrdinal("SampleTonnage");
            if (!reader.IsDBNull(ordSampleTonnage)) { domainObject.SampleTonnage = reader.GetDecimal(ordSampleTonnage); }
            int ordCustProduct = reader.GetOrdinal("CustProduct");
            if (!reader.IsDBNull(ordCustProduct)) { domainObject.CustProduct = reader.GetString(ordCustProduct); }
            // OldSampleID, and ParentSampleID further down, share SampleID's 64-bit type, so they
            // can hold any value SampleID can.
            int ordOldSampleID = reader.GetOrdinal("OldSampleID");
            if (!reader.IsDBNull(ordOldSampleID)) { domainObject.OldSampleID = reader.GetInt64(ordOldSampleID); }
            int ordSampledBy = reader.GetOrdinal("SampledBy");
            if (!reader.IsDBNull(ordSampledBy)) { domainObject.SampledBy = reader.GetString(ordSampledBy); }
            int ordInitialMass = reader.GetOrdinal("InitialMass");
            if (!reader.IsDBNull(ordInitialMass)) { domainObject.InitialMass = reader.GetDecimal(ordInitialMass); }
            int ordGrade = reader.GetOrdinal("Grade");
            if (!reader.IsDBNull(ordGrade)) { domainObject.Grade = reader.GetString(ordGrade); }
            // SampleStartTon and SampleEndTon are copied separately. Nothing checks that the end
            // is at or beyond the start, and either one may be NULL while the other is set.
            int ordSampleStartTon = reader.GetOrdinal("SampleStartTon");
            if (!reader.IsDBNull(ordSampleStartTon)) { domainObject.SampleStartTon = reader.GetDecimal(ordSampleStartTon); }
            int ordSampleEndTon = reader.GetOrdinal("SampleEndTon");
            if (!reader.IsDBNull(ordSampleEndTon)) { domainObject.SampleEndTon = reader.GetDecimal(ordSampleEndTon); }
            int ordProduct = reader.GetOrdinal("Product");
            if (!reader.IsDBNull(ordProduct)) { domainObject.Product = reader.GetString(ordProduct); }
            int ordHoleNumber = reader.GetOrdinal("HoleNumber");
            if (!reader.IsDBNull(ordHoleNumber)) { domainObject.HoleNumber = reader.GetString(ordHoleNumber); }
            // FromDepth, ToDepth and Thickness are each taken from their own column, and Thickness
            // is not computed from the depths. For example, a row with FromDepth 10.5, ToDepth
            // 12.0 and a NULL Thickness gives a Sample whose Thickness stays at its default, not
            // 1.5.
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

            // The remaining columns follow the same NULL-guarded pattern. Their order here has no
            // effect because each one is located by name.
            int ordDrum = reader.GetOrdinal("Drum");
            if (!reader.IsDBNull(ordDrum)) { domainObject.Drum = reader.GetString(ordDrum); }
            // Easting and Northing are read with GetString, so coordinates arrive exactly as
            // stored, with no numeric parsing.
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
            int ordParentSampleID = reader.GetOrdinal("ParentSampleID");
            if (!reader.IsDBNull(ordParentSampleID)) { domainObject.ParentSampleID = reader.GetInt64(ordParentSampleID); }
            int ordJobWorkflowID = reader.GetOrdinal("JobWorkflowID");
            if (!reader.IsDBNull(ordJobWorkflowID)) { domainObject.JobWorkflowID = reader.GetInt32(ordJobWorkflowID); }
            // ComposedSampleIDs is copied as a single string; it is not split or checked here.
            int ordComposedSampleIDs = reader.GetOrdinal("ComposedSampleIDs");
            if (!reader.IsDBNull(ordComposedSampleIDs)) { domainObject.ComposedSampleIDs = reader.GetString(ordComposedSampleIDs); }
            // CoreDiameter is read only in this factory; the printing factory skips it. This
            // procedure's result must therefore include the column.
            int ordCoreDiameter = reader.GetOrdinal("CoreDiameter");
            if (!reader.IsDBNull(ordCoreDiameter)) { domainObject.CoreDiameter = reader.GetDecimal(ordCoreDiameter); }
            int ordDepartmentID = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(ordDepartmentID)) { domainObject.DepartmentID = reader.GetInt32(ordDepartmentID); }
            int ordSampleInfo = reader.GetOrdinal("SampleInfo");
            if (!reader.IsDBNull(ordSampleInfo)) { domainObject.SampleInfo = reader.GetString(ordSampleInfo); }
            int ordCollectedBy = reader.GetOrdinal("CollectedBy");
            if (!reader.IsDBNull(ordCollectedBy)) { domainObject.CollectedBy = reader.GetString(ordCollectedBy); }
            int ordCollectedOn = reader.GetOrdinal("CollectedOn");
            if (!reader.IsDBNull(ordCollectedOn)) { domainObject.CollectedOn = reader.GetDateTime(ordCollectedOn); }
            int ordSubmittedBy = reader.GetOrdinal("SubmittedBy");
            if (!reader.IsDBNull(ordSubmittedBy)) { domainObject.SubmittedBy = reader.GetString(ordSubmittedBy); }
            int ordSubmittedOn = reader.GetOrdinal("SubmittedOn");
            if (!reader.IsDBNull(ordSubmittedOn)) { domainObject.SubmittedOn = reader.GetDateTime(ordSubmittedOn); }
            int ordCollectedFrom = reader.GetOrdinal("CollectedFrom");
            if (!reader.IsDBNull(ordCollectedFrom)) { domainObject.CollectedFrom = reader.GetString(ordCollectedFrom); }
            // The template, site, sub-site and asset-part references are all 32-bit identifiers.
            int ordJobFieldTemplateID = reader.GetOrdinal("JobFieldTemplateID");
            if (!reader.IsDBNull(ordJobFieldTemplateID)) { domainObject.JobFieldTemplateID = reader.GetInt32(ordJobFieldTemplateID); }
            int ordSiteID = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ordSiteID)) { domainObject.SiteID = reader.GetInt32(ordSiteID); }
            int ordSubSiteID = reader.GetOrdinal("SubSiteID");
            if (!reader.IsDBNull(ordSubSiteID)) { domainObject.SubSiteID = reader.GetInt32(ordSubSiteID); }
            int ordAssetPartID = reader.GetOrdinal("AssetPartID");
            if (!reader.IsDBNull(ordAssetPartID)) { domainObject.AssetPartID = reader.GetInt32(ordAssetPartID); }


            // The Sample is returned even when every column was NULL, in which case it holds only
            // constructor defaults.
            return domainObject;
        }
    }
}
