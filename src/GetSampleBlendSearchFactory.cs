/*
 * Turns the current reader row of a SampleBlend search into a SampleBlend, reading RCount first
 * and then the same twenty-two columns as the other SampleBlend factories. Every column is looked
 * up by name, skipped if NULL and otherwise copied with a typed getter, so the result set must
 * carry all twenty-three names. Only one row is handled per call, and advancing the reader is left
 * to the calling code.
 */
using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Keeps no state between calls, so one instance can build every row of a result set.
	/// </summary>
	internal class GetSampleBlendSearchFactory : IDomainObjectFactory<SampleBlend>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Constructs the domain object from current row in database reader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <returns></returns>
		public SampleBlend Construct(IDataReader reader)
		{
			// A new object is created per call: a NULL column leaves its property at the default
			// of a new SampleBlend.
			SampleBlend returnGetSampleBlendSearch = new SampleBlend();

			// RCount is the one column this factory needs beyond what the other SampleBlend
			// factories read. Without it in the result set, GetOrdinal fails and no row can be
			// built.
			int ordRCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordRCount))
			{
				// RCount is read as a 32-bit integer on every row, so each row carries its own
				// copy of whatever value the procedure puts there.
				returnGetSampleBlendSearch.RCount = reader.GetInt32(ordRCount);
			}

			int ordSampleBlendID = reader.GetOrdinal("SampleBlendID");
			if (!reader.IsDBNull(ordSampleBlendID))
			{
				returnGetSampleBlendSearch.SampleBlendID = reader.GetInt64(ordSampleBlendID);
			}

			int ordSampleID = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(ordSampleID))
			{
				returnGetSampleBlendSearch.SampleID = reader.GetInt64(ordSampleID);
			}

			int ordComponent = reader.GetOrdinal("Component");
			if (!reader.IsDBNull(ordComponent))
			{
				returnGetSampleBlendSearch.Component = reader.GetString(ordComponent);
			}

			int ordQuantity = reader.GetOrdinal("Quantity");
			if (!reader.IsDBNull(ordQuantity))
			{
				// Quantity is text here too; a numeric Quantity column would make GetString fail
				// rather than convert.
				returnGetSampleBlendSearch.Quantity = reader.GetString(ordQuantity);
			}

			int ordUnitID = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(ordUnitID))
			{
				returnGetSampleBlendSearch.UnitID = reader.GetInt32(ordUnitID);
			}

			int ordDateSampled = reader.GetOrdinal("DateSampled");
			if (!reader.IsDBNull(ordDateSampled))
			{
				returnGetSampleBlendSearch.DateSampled = reader.GetDateTime(ordDateSampled);
			}

			int ordExtraInfo = reader.GetOrdinal("ExtraInfo");
			if (!reader.IsDBNull(ordExtraInfo))
			{
				returnGetSampleBlendSearch.ExtraInfo = reader.GetString(ordExtraInfo);
			}

			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				returnGetSampleBlendSearch.Flags = reader.GetInt32(ordFlags);
			}

			int ordComposition = reader.GetOrdinal("Composition");
			if (!reader.IsDBNull(ordComposition))
			{
				// Composition, Density and DEVP come back as decimals, each with its own unit ID
				// read as a 32-bit integer just after it.
				returnGetSampleBlendSearch.Composition = reader.GetDecimal(ordComposition);
			}

			int ordCompositionUnitID = reader.GetOrdinal("CompositionUnitID");
			if (!reader.IsDBNull(ordCompositionUnitID))
			{
				returnGetSampleBlendSearch.CompositionUnitID = reader.GetInt32(ordCompositionUnitID);
			}

			int ordDensity = reader.GetOrdinal("Density");
			if (!reader.IsDBNull(ordDensity))
			{
				returnGetSampleBlendSearch.Density = reader.GetDecimal(ordDensity);
			}

			int ordDensityUnitID = reader.GetOrdinal("DensityUnitID");
			if (!reader.IsDBNull(ordDensityUnitID))
			{
				returnGetSampleBlendSearch.DensityUnitID = reader.GetInt32(ordDensityUnitID);
			}

			int ordDEVP = reader.GetOrdinal("DEVP");
			if (!reader.IsDBNull(ordDEVP))
			{
				returnGetSampleBlendSearch.DEVP = reader.GetDecimal(ordDEVP);
			}

			int ordDEVPUnitID = reader.GetOrdinal("DEVPUnitID");
			if (!reader.IsDBNull(ordDEVPUnitID))
			{
				returnGetSampleBlendSearch.DEVPUnitID = reader.GetInt32(ordDEVPUnitID);
			}

			int ordProduct = reader.GetOrdinal("Product");
			if (!reader.IsDBNull(ordProduct))
			{
				returnGetSampleBlendSearch.Product = reader.GetString(ordProduct);
			}

			int ordLastManipulation = reader.GetOrdinal("LastManipulation");
			if (!reader.IsDBNull(ordLastManipulation))
			{
				returnGetSampleBlendSearch.LastManipulation = reader.GetString(ordLastManipulation);
			}

			int ordSequence = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(ordSequence))
			{
				returnGetSampleBlendSearch.Sequence = reader.GetInt32(ordSequence);
			}

			int ordDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordDescription))
			{
				returnGetSampleBlendSearch.Description = reader.GetString(ordDescription);
			}

			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				// Each typed getter expects the column to already have that type, so CreatedOn
				// must be a date-time column, not text.
				returnGetSampleBlendSearch.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}

			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				returnGetSampleBlendSearch.CreatedBy = reader.GetString(ordCreatedBy);
			}

			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				returnGetSampleBlendSearch.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}

			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				returnGetSampleBlendSearch.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}

			return returnGetSampleBlendSearch;
		}

		#endregion
	}
}
