/*
 * Turns the current row of a result set into a SampleFood object. The row is one returned by the
 * GetSampleFoodSearch stored procedure, whose command the search selection factory builds.
 * Construct reads each column by name and copies it onto the matching property, skipping any
 * column that holds a database null. It never calls Read, so whoever owns the reader must move it
 * onto a row before calling and call again for each row. A missing column name stops the whole row
 * with an exception from GetOrdinal, not just that field.
 */
#region

using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleFoodSearchFactory : IDomainObjectFactory<SampleFood>
    {
        /// <summary>
        /// Reads every expected column of the current row in a fixed sequence and returns a new
        /// SampleFood. Each column goes through the same three steps: look up its ordinal by name,
        /// test it for database null, then read it with a typed getter. Because columns are found
        /// by name and not by position, the procedure may return them in any order. It must still
        /// return every name used here, or GetOrdinal throws and no object is returned.
        /// </summary>
        public SampleFood Construct(IDataReader reader)
        {
            // A new object for each row, so rows never share state. A property whose column is
            // null keeps whatever value the SampleFood constructor gave it.
            var sampleFood = new SampleFood();
            // RCount is read first and as a 32-bit integer. The ProcessManySampleFoodXML row shape
            // has no such column, which is one reason the two readers stay separate.
            var rCountOrdinal = reader.GetOrdinal("RCount");
            // The typed getters cannot return DBNull, so this guard is what lets nullable columns
            // through without an exception. If a maintainer drops it, the first null value in a
            // row would throw instead of leaving the property untouched.
            if (!reader.IsDBNull(rCountOrdinal))
            {
                sampleFood.RCount = reader.GetInt32(rCountOrdinal);
            }
            // Read as a 64-bit integer, matching the Int64 type used for the sampleID search
            // parameter. The column's type in the result set must suit the getter, or the read
            // fails.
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
            // Flag-like columns such as this one are read with GetBoolean, so the procedure must
            // return a bit or boolean type here and not text.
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
            // Flags is read as a 64-bit integer, the same width as the flags search parameter.
            var flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                sampleFood.Flags = reader.GetInt64(flagsOrdinal);
            }
            // The four audit columns (CreatedOn, CreatedBy, LastUpdatedOn, LastUpdatedBy) are read
            // like any other column. They are not search filters.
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
            // From here on, the columns up to SampleCondition have no matching filter in
            // GetSampleFoodSearchIdentity. They only come back in the results and cannot be
            // searched on.
            var approvalNoOrdinal = reader.GetOrdinal("ApprovalNo");
            if (!reader.IsDBNull(approvalNoOrdinal))
            {
                sampleFood.ApprovalNo = reader.GetString(approvalNoOrdinal);
            }
            var deliveredDateOrdinal = reader.GetOrdinal("DeliveredDate");
            if (!reader.IsDBNull(deliveredDateOrdinal))
            {
                sampleFood.DeliveredDate = reader.GetDateTime(deliveredDateOrdinal);
            }
            var deliveredByOrdinal = reader.GetOrdinal("DeliveredBy");
            if (!reader.IsDBNull(deliveredByOrdinal))
            {
                sampleFood.DeliveredBy = reader.GetString(deliveredByOrdinal);
            }
            // Volume is read as text, while its unit comes separately below as the integer
            // VolumeUnitID.
            var volumeOrdinal = reader.GetOrdinal("Volume");
            if (!reader.IsDBNull(volumeOrdinal))
            {
                sampleFood.Volume = reader.GetString(volumeOrdinal);
            }
            var preservationOrdinal = reader.GetOrdinal("Preservation");
            if (!reader.IsDBNull(preservationOrdinal))
            {
                sampleFood.Preservation = reader.GetString(preservationOrdinal);
            }
            var preservationUnitIDOrdinal = reader.GetOrdinal("PreservationUnitID");
            if (!reader.IsDBNull(preservationUnitIDOrdinal))
            {
                sampleFood.PreservationUnitID = reader.GetInt32(preservationUnitIDOrdinal);
            }
            // Temperature is also text, with its unit held separately in TemperatureUnitID.
            // Preservation and PreservationUnitID above follow the same pairing.
            var temperatureOrdinal = reader.GetOrdinal("Temperature");
            if (!reader.IsDBNull(temperatureOrdinal))
            {
                sampleFood.Temperature = reader.GetString(temperatureOrdinal);
            }
            var temperatureUnitIDOrdinal = reader.GetOrdinal("TemperatureUnitID");
            if (!reader.IsDBNull(temperatureUnitIDOrdinal))
            {
                sampleFood.TemperatureUnitID = reader.GetInt32(temperatureUnitIDOrdinal);
            }
            var sourceOrdinal = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(sourceOrdinal))
            {
                sampleFood.Source = reader.GetString(sourceOrdinal);
            }
            var deliveredToOrdinal = reader.GetOrdinal("DeliveredTo");
            if (!reader.IsDBNull(deliveredToOrdinal))
            {
                sampleFood.DeliveredTo = reader.GetString(deliveredToOrdinal);
            }
            var volumeUnitIDOrdinal = reader.GetOrdinal("VolumeUnitID");
            if (!reader.IsDBNull(volumeUnitIDOrdinal))
            {
                sampleFood.VolumeUnitID = reader.GetInt32(volumeUnitIDOrdinal);
            }
            var disciplineOrdinal = reader.GetOrdinal("Discipline");
            if (!reader.IsDBNull(disciplineOrdinal))
            {
                sampleFood.Discipline = reader.GetString(disciplineOrdinal);
            }
            // This free-text column sits alongside ManufactureDate, which is read as a DateTime.
            // Both may be set on the same row.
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
            // The object is returned even when every column was null. In that case each property
            // simply keeps its default value.
            return sampleFood;
        }
    }
}
