/*
 * Turns the current row of a data reader into a SampleBlend, reading the same twenty-two columns
 * with the same types as GetAllFromSampleBlendFactory. Each column is looked up by name, skipped
 * when it holds a database NULL and otherwise copied with a typed getter into the property of the
 * same name. Construct handles a single row and never advances the reader, so positioning it on a
 * row is up to the calling code.
 */
using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Sealed and stateless: it keeps nothing between calls, so one instance serves any number of
	/// rows.
	/// </summary>
	internal sealed class GetSampleBlendBySampleBlendIDFactory : IDomainObjectFactory<SampleBlend>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Constructs the domain object from current row in database reader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <returns></returns>
		public SampleBlend Construct(IDataReader reader)
		{
			// A new SampleBlend is created on every call; properties whose columns are NULL keep
			// the values a new instance starts with.
			SampleBlend returnSampleBlend = new SampleBlend();

			// A missing column makes GetOrdinal fail before anything is read. The result set must
			// therefore carry every column named below, even if only as NULL.
			int ordSampleBlendID = reader.GetOrdinal("SampleBlendID");
			if (!reader.IsDBNull(ordSampleBlendID))
			{
				// The typed getters here read rather than convert, so GetInt64 needs a 64-bit
				// integer column; a narrower column type would make the read fail instead of
				// widening.
				returnSampleBlend.SampleBlendID = reader.GetInt64(ordSampleBlendID);
			}

			int ordSampleID = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(ordSampleID))
			{
				returnSampleBlend.SampleID = reader.GetInt64(ordSampleID);
			}

			int ordComponent = reader.GetOrdinal("Component");
			if (!reader.IsDBNull(ordComponent))
			{
				returnSampleBlend.Component = reader.GetString(ordComponent);
			}

			int ordQuantity = reader.GetOrdinal("Quantity");
			if (!reader.IsDBNull(ordQuantity))
			{
				// Quantity is taken as a string, unlike Composition, Density and DEVP further
				// down, which are read as decimals.
				returnSampleBlend.Quantity = reader.GetString(ordQuantity);
			}

			int ordUnitID = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(ordUnitID))
			{
				returnSampleBlend.UnitID = reader.GetInt32(ordUnitID);
			}

			int ordDateSampled = reader.GetOrdinal("DateSampled");
			if (!reader.IsDBNull(ordDateSampled))
			{
				// DateSampled, CreatedOn and LastUpdatedOn are the only columns read as DateTime.
				returnSampleBlend.DateSampled = reader.GetDateTime(ordDateSampled);
			}

			int ordExtraInfo = reader.GetOrdinal("ExtraInfo");
			if (!reader.IsDBNull(ordExtraInfo))
			{
				returnSampleBlend.ExtraInfo = reader.GetString(ordExtraInfo);
			}

			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				returnSampleBlend.Flags = reader.GetInt32(ordFlags);
			}

			int ordComposition = reader.GetOrdinal("Composition");
			if (!reader.IsDBNull(ordComposition))
			{
				returnSampleBlend.Composition = reader.GetDecimal(ordComposition);
			}

			int ordCompositionUnitID = reader.GetOrdinal("CompositionUnitID");
			if (!reader.IsDBNull(ordCompositionUnitID))
			{
				returnSampleBlend.CompositionUnitID = reader.GetInt32(ordCompositionUnitID);
			}

			int ordDensity = reader.GetOrdinal("Density");
			if (!reader.IsDBNull(ordDensity))
			{
				returnSampleBlend.Density = reader.GetDecimal(ordDensity);
			}

			int ordDensityUnitID = reader.GetOrdinal("DensityUnitID");
			if (!reader.IsDBNull(ordDensityUnitID))
			{
				returnSampleBlend.DensityUnitID = reader.GetInt32(ordDensityUnitID);
			}

			int ordDEVP = reader.GetOrdinal("DEVP");
			if (!reader.IsDBNull(ordDEVP))
			{
				returnSampleBlend.DEVP = reader.GetDecimal(ordDEVP);
			}

			int ordDEVPUnitID = reader.GetOrdinal("DEVPUnitID");
			if (!reader.IsDBNull(ordDEVPUnitID))
			{
				returnSampleBlend.DEVPUnitID = reader.GetInt32(ordDEVPUnitID);
			}

			int ordProduct = reader.GetOrdinal("Product");
			if (!reader.IsDBNull(ordProduct))
			{
				returnSampleBlend.Product = reader.GetString(ordProduct);
			}

			int ordLastManipulation = reader.GetOrdinal("LastManipulation");
			if (!reader.IsDBNull(ordLastManipulation))
			{
				returnSampleBlend.LastManipulation = reader.GetString(ordLastManipulation);
			}

			int ordSequence = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(ordSequence))
			{
				returnSampleBlend.Sequence = reader.GetInt32(ordSequence);
			}

			int ordDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordDescription))
			{
				returnSampleBlend.Description = reader.GetString(ordDescription);
			}

			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				returnSampleBlend.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}

			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				returnSampleBlend.CreatedBy = reader.GetString(ordCreatedBy);
			}

			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				returnSampleBlend.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}

			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				returnSampleBlend.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}

			return returnSampleBlend;
		}

		#endregion
	}
}
