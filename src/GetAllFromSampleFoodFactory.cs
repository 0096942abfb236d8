/*
 * Turns the current row of an open data reader into a new SampleFood by looking up each expected
 * column by name, skipping columns that hold a database null and copying the rest through the
 * reader's typed getters. The caller must move the reader onto a row before calling Construct. The
 * method never calls Read or Close, so the caller's loop can call it once per row. Every column
 * named here must exist in the result set, and its SQL type must match the getter used for it;
 * otherwise the read throws.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using System.Data;
	using System.Text;

	using BraveNor.LIMS.DAL.BusinessEntities;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// A factory class for constructing SampleFood instances.
	/// <see cref="Sample"/>
	/// </summary>
	internal class GetAllFromSampleFoodFactory : IDomainObjectFactory<SampleFood>
	{
		/// <summary>
		/// Constructs a new instance of SampleFood.
		/// <see cref="Sample"/>
		/// </summary>
		/// <param name="reader">A DataReader to be used for construction.</param>
		/// <returns>A new instance of SampleFood.</returns>
		public SampleFood Construct(IDataReader reader)
		{
			// The entity starts with its default property values, and a null column leaves its
			// property at that default instead of overwriting it.
			SampleFood sampleFood = new SampleFood();


			// Sample properties
			int sampleIDOrdinal = reader.GetOrdinal("SampleID");
			// GetOrdinal throws if the result set has no column of that name, so a renamed or
			// dropped column fails here instead of being skipped. The IsDBNull guard is needed
			// because the typed getters cannot return a DBNull value.
			if (!reader.IsDBNull(sampleIDOrdinal))
				sampleFood.SampleID = reader.GetInt64(sampleIDOrdinal);

			// SampleFood properties
			int bsGradeOrdinal = reader.GetOrdinal("BSGrade");
			// GetString needs a character column; a numeric or date column under this name throws
			// an InvalidCastException instead of being converted to text.
			if (!reader.IsDBNull(bsGradeOrdinal))
				sampleFood.BSGrade = reader.GetString(bsGradeOrdinal);

			// Dates are read with GetDateTime, so ManufactureDate must come back as a date-time
			// type and not as a string.
			int manufactureDateOrdinal = reader.GetOrdinal("ManufactureDate");
			if (!reader.IsDBNull(manufactureDateOrdinal))
				sampleFood.ManufactureDate = reader.GetDateTime(manufactureDateOrdinal);

			int otherInformationOrdinal = reader.GetOrdinal("OtherInformation");
			if (!reader.IsDBNull(otherInformationOrdinal))
				sampleFood.OtherInformation = reader.GetString(otherInformationOrdinal);

			int modeOfPackingOrdinal = reader.GetOrdinal("ModeOfPacking");
			if (!reader.IsDBNull(modeOfPackingOrdinal))
				sampleFood.ModeOfPacking = reader.GetString(modeOfPackingOrdinal);

			int scientificNameOrdinal = reader.GetOrdinal("ScientificName");
			if (!reader.IsDBNull(scientificNameOrdinal))
				sampleFood.ScientificName = reader.GetString(scientificNameOrdinal);

			// GetBoolean expects a bit column; a 0 or 1 held in an int column is not converted and
			// throws.
			int samplingByLabOrdinal = reader.GetOrdinal("SamplingByLab");
			if (!reader.IsDBNull(samplingByLabOrdinal))
				sampleFood.SamplingByLab = reader.GetBoolean(samplingByLabOrdinal);

			int ingredientsOrdinal = reader.GetOrdinal("Ingredients");
			if (!reader.IsDBNull(ingredientsOrdinal))
				sampleFood.Ingredients = reader.GetString(ingredientsOrdinal);

			int nutritionsOrdinal = reader.GetOrdinal("Nutritions");
			if (!reader.IsDBNull(nutritionsOrdinal))
				sampleFood.Nutritions = reader.GetString(nutritionsOrdinal);

			int isVegetarianOrdinal = reader.GetOrdinal("IsVegetarian");
			if (!reader.IsDBNull(isVegetarianOrdinal))
				sampleFood.IsVegetarian = reader.GetBoolean(isVegetarianOrdinal);

			// Text columns such as Additives are copied as they are, with no trimming or splitting
			// of their content.
			int additivesOrdinal = reader.GetOrdinal("Additives");
			if (!reader.IsDBNull(additivesOrdinal))
				sampleFood.Additives = reader.GetString(additivesOrdinal);

			int bestBeforeOrdinal = reader.GetOrdinal("BestBefore");
			if (!reader.IsDBNull(bestBeforeOrdinal))
				sampleFood.BestBefore = reader.GetDateTime(bestBeforeOrdinal);

			int countryOfOriginOrdinal = reader.GetOrdinal("CountryOfOrigin");
			if (!reader.IsDBNull(countryOfOriginOrdinal))
				sampleFood.CountryOfOrigin = reader.GetString(countryOfOriginOrdinal);

			int regulationCategoryOrdinal = reader.GetOrdinal("RegulationCategory");
			if (!reader.IsDBNull(regulationCategoryOrdinal))
				sampleFood.RegulationCategory = reader.GetString(regulationCategoryOrdinal);

			int regulationNoOrdinal = reader.GetOrdinal("RegulationNo");
			if (!reader.IsDBNull(regulationNoOrdinal))
				sampleFood.RegulationNo = reader.GetString(regulationNoOrdinal);

			int remarksOrdinal = reader.GetOrdinal("Remarks");
			if (!reader.IsDBNull(remarksOrdinal))
				sampleFood.Remarks = reader.GetString(remarksOrdinal);

			int isRegConformedOrdinal = reader.GetOrdinal("IsRegConformed");
			if (!reader.IsDBNull(isRegConformedOrdinal))
				sampleFood.IsRegConformed = reader.GetBoolean(isRegConformedOrdinal);

			int brandOrdinal = reader.GetOrdinal("Brand");
			if (!reader.IsDBNull(brandOrdinal))
				sampleFood.Brand = reader.GetString(brandOrdinal);

			int testRequestedOrdinal = reader.GetOrdinal("TestRequested");
			if (!reader.IsDBNull(testRequestedOrdinal))
				sampleFood.TestRequested = reader.GetString(testRequestedOrdinal);

			int sealConditionOrdinal = reader.GetOrdinal("SealCondition");
			if (!reader.IsDBNull(sealConditionOrdinal))
				sampleFood.SealCondition = reader.GetString(sealConditionOrdinal);

			int isSignedOrdinal = reader.GetOrdinal("IsSigned");
			if (!reader.IsDBNull(isSignedOrdinal))
				sampleFood.IsSigned = reader.GetBoolean(isSignedOrdinal);

			int standardOrdinal = reader.GetOrdinal("Standard");
			if (!reader.IsDBNull(standardOrdinal))
				sampleFood.Standard = reader.GetString(standardOrdinal);

			// <extentions custom1="" >
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
				sampleFood.Flags = reader.GetInt64(flagsOrdinal);

			// The audit columns are read like any other column, and a row with no CreatedOn or
			// LastUpdatedOn value leaves those properties at their default.
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
				sampleFood.CreatedOn = reader.GetDateTime(createdOnOrdinal);

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
				sampleFood.CreatedBy = reader.GetString(createdByOrdinal);

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				sampleFood.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
				sampleFood.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			// </ extentions >

			int deliveredDateOrdinal = reader.GetOrdinal("DeliveredDate");
			if (!reader.IsDBNull(deliveredDateOrdinal))
				sampleFood.DeliveredDate = reader.GetDateTime(deliveredDateOrdinal);

			int deliveredByOrdinal = reader.GetOrdinal("DeliveredBy");
			if (!reader.IsDBNull(deliveredByOrdinal))
				sampleFood.DeliveredBy = reader.GetString(deliveredByOrdinal);

			int volumeOrdinal = reader.GetOrdinal("Volume");
			if (!reader.IsDBNull(volumeOrdinal))
				sampleFood.Volume = reader.GetString(volumeOrdinal);

			int preservationOrdinal = reader.GetOrdinal("Preservation");
			if (!reader.IsDBNull(preservationOrdinal))
				sampleFood.Preservation = reader.GetString(preservationOrdinal);

			// Unit IDs are read with GetInt32, unlike the 64-bit SampleID and Flags, so these
			// columns must be int.
			int preservationUnitIDOrdinal = reader.GetOrdinal("PreservationUnitID");
			if (!reader.IsDBNull(preservationUnitIDOrdinal))
				sampleFood.PreservationUnitID = reader.GetInt32(preservationUnitIDOrdinal);

			int temperatureOrdinal = reader.GetOrdinal("Temperature");
			if (!reader.IsDBNull(temperatureOrdinal))
				sampleFood.Temperature = reader.GetString(temperatureOrdinal);

			int temperatureUnitIDOrdinal = reader.GetOrdinal("TemperatureUnitID");
			if (!reader.IsDBNull(temperatureUnitIDOrdinal))
				sampleFood.TemperatureUnitID = reader.GetInt32(temperatureUnitIDOrdinal);

			int sourceOrdinal = reader.GetOrdinal("Source");
			if (!reader.IsDBNull(sourceOrdinal))
				sampleFood.Source = reader.GetString(sourceOrdinal);

			// Only columns named in this method reach the entity. An extra column in the result
			// set is ignored, while a missing one throws at its GetOrdinal call.
			int deliveredToOrdinal = reader.GetOrdinal("DeliveredTo");
			if (!reader.IsDBNull(deliveredToOrdinal))
				sampleFood.DeliveredTo = reader.GetString(deliveredToOrdinal);

			int volumeUnitIDOrdinal = reader.GetOrdinal("VolumeUnitID");
			if (!reader.IsDBNull(volumeUnitIDOrdinal))
				sampleFood.VolumeUnitID = reader.GetInt32(volumeUnitIDOrdinal);

			int disciplineOrdinal = reader.GetOrdinal("Discipline");
			if (!reader.IsDBNull(disciplineOrdinal))
				sampleFood.Discipline = reader.GetString(disciplineOrdinal);

			int receiptConditionOrdinal = reader.GetOrdinal("ReceiptCondition");
			if (!reader.IsDBNull(receiptConditionOrdinal))
				sampleFood.ReceiptCondition = reader.GetString(receiptConditionOrdinal);

			// This is the last column read. Any new SampleFood property stays unset for this
			// result set until its own ordinal lookup and null check are added here.
			int sampleConditionOrdinal = reader.GetOrdinal("SampleCondition");
			if (!reader.IsDBNull(sampleConditionOrdinal))
				sampleFood.SampleCondition = reader.GetString(sampleConditionOrdinal);

			// Each call builds and returns a fresh instance with nothing cached between rows, so
			// entities from one result set never share state.
			return sampleFood;
		}
	}
}
