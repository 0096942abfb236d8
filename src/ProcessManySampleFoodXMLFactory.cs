/*
 * Turns the current row of a result set into a SampleFood object. The rows come from the
 * ProcessManySampleFoodXML procedure, which ProcessManySampleFoodXMLSelectionFactory calls with an
 * XML string. It uses the same per-column pattern as the search reader: ordinal by name, null
 * check, typed read. It expects a different set of columns: there is no RCount and none of the
 * delivery, volume, temperature or approval columns, but it does read ActionRequired. The caller
 * must already have moved the reader onto a row.
 */
#region

using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManySampleFoodXMLFactory : IDomainObjectFactory<SampleFood>
    {
        /// <summary>
        /// Reads the expected columns of the current row in a fixed sequence into a new SampleFood.
        /// A column holding a database null is skipped, so that property keeps the value set when
        /// the object was created. A column that is missing by name makes GetOrdinal throw, and the
        /// whole row fails. Because of this, the procedure's result set and this list of names must
        /// change together.
        /// </summary>
        public SampleFood Construct(IDataReader reader)
        {
            // One new object per row. Nothing is carried over between calls.
            var sampleFood = new SampleFood();
            // SampleID is read as a 64-bit integer. It is the first column looked up here, because
            // this row shape has no RCount before it.
            var sampleIDOrdinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(sampleIDOrdinal))
            {
                sampleFood.SampleID = reader.GetInt64(sampleIDOrdinal);
            }
            var bSGradeOrdinal = reader.GetOrdinal("BSGrade");
            if (!reader.IsDBNull(bSGradeOrdinal))
            {
                sampleFood.BSGrade = reader.GetString(bSGradeOrdinal);
            }
            var manufactureDateOrdinal = reader.GetOrdinal("ManufactureDate");
            if (!reader.IsDBNull(manufactureDateOrdinal))
            {
                sampleFood.ManufactureDate = reader.GetDateTime(manufactureDateOrdinal);
            }
            var otherInformationOrdinal = reader.GetOrdinal("OtherInformation");
            if (!reader.IsDBNull(otherInformationOrdinal))
            {
                sampleFood.OtherInformation = reader.GetString(otherInformationOrdinal);
            }
            var modeOfPackingOrdinal = reader.GetOrdinal("ModeOfPacking");
            if (!reader.IsDBNull(modeOfPackingOrdinal))
            {
                sampleFood.ModeOfPacking = reader.GetString(modeOfPackingOrdinal);
            }
            var scientificNameOrdinal = reader.GetOrdinal("ScientificName");
            if (!reader.IsDBNull(scientificNameOrdinal))
            {
                sampleFood.ScientificName = reader.GetString(scientificNameOrdinal);
            }
            // Boolean columns are read with GetBoolean and must come back as a bit or boolean
            // type.
            var samplingByLabOrdinal = reader.GetOrdinal("SamplingByLab");
            if (!reader.IsDBNull(samplingByLabOrdinal))
            {
                sampleFood.SamplingByLab = reader.GetBoolean(samplingByLabOrdinal);
            }
            var ingredientsOrdinal = reader.GetOrdinal("Ingredients");
            if (!reader.IsDBNull(ingredientsOrdinal))
            {
                sampleFood.Ingredients = reader.GetString(ingredientsOrdinal);
            }
            var nutritionsOrdinal = reader.GetOrdinal("Nutritions");
            if (!reader.IsDBNull(nutritionsOrdinal))
            {
                sampleFood.Nutritions = reader.GetString(nutritionsOrdinal);
            }
            var isVegetarianOrdinal = reader.GetOrdinal("IsVegetarian");
            if (!reader.IsDBNull(isVegetarianOrdinal))
            {
                sampleFood.IsVegetarian = reader.GetBoolean(isVegetarianOrdinal);
            }
            var additivesOrdinal = reader.GetOrdinal("Additives");
            if (!reader.IsDBNull(additivesOrdinal))
            {
                sampleFood.Additives = reader.GetString(additivesOrdinal);
            }
            var bestBeforeOrdinal = reader.GetOrdinal("BestBefore");
            if (!reader.IsDBNull(bestBeforeOrdinal))
            {
                sampleFood.BestBefore = reader.GetDateTime(bestBeforeOrdinal);
            }
            var countryOfOriginOrdinal = reader.GetOrdinal("CountryOfOrigin");
            if (!reader.IsDBNull(countryOfOriginOrdinal))
            {
                sampleFood.CountryOfOrigin = reader.GetString(countryOfOriginOrdinal);
            }
            var regulationCategoryOrdinal = reader.GetOrdinal("RegulationCategory");
            if (!reader.IsDBNull(regulationCategoryOrdinal))
            {
                sampleFood.RegulationCategory = reader.GetString(regulationCategoryOrdinal);
            }
            var regulationNoOrdinal = reader.GetOrdinal("RegulationNo");
            if (!reader.IsDBNull(regulationNoOrdinal))
            {
                sampleFood.RegulationNo = reader.GetString(regulationNoOrdinal);
            }
            var remarksOrdinal = reader.GetOrdinal("Remarks");
            if (!reader.IsDBNull(remarksOrdinal))
            {
                sampleFood.Remarks = reader.GetString(remarksOrdinal);
            }
            var isRegConformedOrdinal = reader.GetOrdinal("IsRegConformed");
            if (!reader.IsDBNull(isRegConformedOrdinal))
            {
                sampleFood.IsRegConformed = reader.GetBoolean(isRegConformedOrdinal);
            }
            var brandOrdinal = reader.GetOrdinal("Brand");
            if (!reader.IsDBNull(brandOrdinal))
            {
                sampleFood.Brand = reader.GetString(brandOrdinal);
            }
            var testRequestedOrdinal = reader.GetOrdinal("TestRequested");
            if (!reader.IsDBNull(testRequestedOrdinal))
            {
                sampleFood.TestRequested = reader.GetString(testRequestedOrdinal);
            }
            var sealConditionOrdinal = reader.GetOrdinal("SealCondition");
            if (!reader.IsDBNull(sealConditionOrdinal))
            {
                sampleFood.SealCondition = reader.GetString(sealConditionOrdinal);
            }
            var isSignedOrdinal = reader.GetOrdinal("IsSigned");
            if (!reader.IsDBNull(isSignedOrdinal))
            {
                sampleFood.IsSigned = reader.GetBoolean(isSignedOrdinal);
            }
            var standardOrdinal = reader.GetOrdinal("Standard");
            if (!reader.IsDBNull(standardOrdinal))
            {
                sampleFood.Standard = reader.GetString(standardOrdinal);
            }
            // Flags is a 64-bit integer here, just as in the search reader.
            var flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                sampleFood.Flags = reader.GetInt64(flagsOrdinal);
            }
            // The audit columns are read as dates and text exactly as in the search reader.
            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                sampleFood.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            var createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                sampleFood.CreatedBy = reader.GetString(createdByOrdinal);
            }
            var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                sampleFood.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                sampleFood.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            // ActionRequired is read as text and appears only in this row shape. The search reader
            // does not read it.
            var actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
            {
                sampleFood.ActionRequired = reader.GetString(actionRequiredOrdinal);
            }
            // The last three columns match the search reader's final three, so these fields are
            // filled the same way whichever procedure produced the row.
            var manufactureDateOtherOrdinal = reader.GetOrdinal("ManufactureDateOther");
            if (!reader.IsDBNull(manufactureDateOtherOrdinal))
            {
                sampleFood.ManufactureDateOther = reader.GetString(manufactureDateOtherOrdinal);
            }
            var receiptConditionOrdinal = reader.GetOrdinal("ReceiptCondition");
            if (!reader.IsDBNull(receiptConditionOrdinal))
            {
                sampleFood.ReceiptCondition = reader.GetString(receiptConditionOrdinal);
            }
            var sampleConditionOrdinal = reader.GetOrdinal("SampleCondition");
            if (!reader.IsDBNull(sampleConditionOrdinal))
            {
                sampleFood.SampleCondition = reader.GetString(sampleConditionOrdinal);
            }
            // The object is returned even if every column was null.
            return sampleFood;
        }
    }
}
