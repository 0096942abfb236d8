/*
 * Builds one SampleBlend from the row the data reader is currently on, copying twenty-two columns
 * by name into the properties of the same name. Each column goes through the same three steps:
 * look up its ordinal, skip it if it holds a database NULL, otherwise read it with a typed getter.
 * Construct never calls Read, so moving the reader onto a row and closing it afterwards happen
 * outside this code. Each column is found by name, so only its name and type matter, not where it
 * sits in the result set.
 */
using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Holds no state, so a single instance can be reused for every row of a result set.
	/// </summary>
	internal class GetAllFromSampleBlendFactory : IDomainObjectFactory<SampleBlend>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Constructs the domain object from current row in database reader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <returns></returns>
		public SampleBlend Construct(IDataReader reader)
		{
			// Starts from a fresh SampleBlend, so any column skipped below as NULL leaves that
			// property at the value a new instance holds.
			SampleBlend returnGetAllFromSampleBlend = new SampleBlend();

			// GetOrdinal fails when the result set has no column of this name. Every column read
			// here must therefore be present, even if it is always NULL, because a NULL only skips
			// the assignment.
			int ordSampleBlendID = reader.GetOrdinal("SampleBlendID");
			if (!reader.IsDBNull(ordSampleBlendID))
			{
				// Typed getters read the column as that exact type rather than converting it.
				// SampleBlendID and SampleID must come back as 64-bit integers, and the unit IDs,
				// Flags and Sequence as 32-bit ones.
				returnGetAllFromSampleBlend.SampleBlendID = reader.GetInt64(ordSampleBlendID);
			}

			int ordSampleID = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(ordSampleID))
			{
				returnGetAllFromSampleBlend.SampleID = reader.GetInt64(ordSampleID);
			}

			int ordComponent = reader.GetOrdinal("Component");
			if (!reader.IsDBNull(ordComponent))
			{
				returnGetAllFromSampleBlend.Component = reader.GetString(ordComponent);
			}

			int ordQuantity = reader.GetOrdinal("Quantity");
			if (!reader.IsDBNull(ordQuantity))
			{
				// Quantity is read as text, not as a number, so the column must be a string type;
				// a numeric column here would make GetString fail.
				returnGetAllFromSampleBlend.Quantity = reader.GetString(ordQuantity);
			}

			int ordUnitID = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(ordUnitID))
			{
				returnGetAllFromSampleBlend.UnitID = reader.GetInt32(ordUnitID);
			}

			int ordDateSampled = reader.GetOrdinal("DateSampled");
			if (!reader.IsDBNull(ordDateSampled))
			{
				returnGetAllFromSampleBlend.DateSampled = reader.GetDateTime(ordDateSampled);
			}

			int ordExtraInfo = reader.GetOrdinal("ExtraInfo");
			if (!reader.IsDBNull(ordExtraInfo))
			{
				returnGetAllFromSampleBlend.ExtraInfo = reader.GetString(ordExtraInfo);
			}

			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				returnGetAllFromSampleBlend.Flags = reader.GetInt32(ordFlags);
			}

			int ordComposition = reader.GetOrdinal("Composition");
			if (!reader.IsDBNull(ordComposition))
			{
				// Composition, Density and DEVP are read as decimals, and each is followed by its
				// own unit ID column read as a 32-bit integer.
				returnGetAllFromSampleBlend.Composition = reader.GetDecimal(ordComposition);
			}

			int ordCompositionUnitID = reader.GetOrdinal("CompositionUnitID");
			if (!reader.IsDBNull(ordCompositionUnitID))
			{
				returnGetAllFromSampleBlend.CompositionUnitID = reader.GetInt32(ordCompositionUnitID);
			}

			int ordDensity = reader.GetOrdinal("Density");
			if (!reader.IsDBNull(ordDensity))
			{
				returnGetAllFromSampleBlend.Density = reader.GetDecimal(ordDensity);
			}

			int ordDensityUnitID = reader.GetOrdinal("DensityUnitID");
			if (!reader.IsDBNull(ordDensityUnitID))
			{
				returnGetAllFromSampleBlend.DensityUnitID = reader.GetInt32(ordDensityUnitID);
			}

			int ordDEVP = reader.GetOrdinal("DEVP");
			if (!reader.IsDBNull(ordDEVP))
			{
				returnGetAllFromSampleBlend.DEVP = reader.GetDecimal(ordDEVP);
			}

			int ordDEVPUnitID = reader.GetOrdinal("DEVPUnitID");
			if (!reader.IsDBNull(ordDEVPUnitID))
			{
				returnGetAllFromSampleBlend.DEVPUnitID = reader.GetInt32(ordDEVPUnitID);
			}

			int ordProduct = reader.GetOrdinal("Product");
			if (!reader.IsDBNull(ordProduct))
			{
				returnGetAllFromSampleBlend.Product = reader.GetString(ordProduct);
			}

			int ordLastManipulation = reader.GetOrdinal("LastManipulation");
			if (!reader.IsDBNull(ordLastManipulation))
			{
				returnGetAllFromSampleBlend.LastManipulation = reader.GetString(ordLastManipulation);
			}

			int ordSequence = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(ordSequence))
			{
				returnGetAllFromSampleBlend.Sequence = reader.GetInt32(ordSequence);
			}

			int ordDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordDescription))
			{
				returnGetAllFromSampleBlend.Description = reader.GetString(ordDescription);
			}

			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				returnGetAllFromSampleBlend.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}

			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				returnGetAllFromSampleBlend.CreatedBy = reader.GetString(ordCreatedBy);
			}

			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				returnGetAllFromSampleBlend.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}

			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				returnGetAllFromSampleBlend.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}

			// The returned object is new on every call, so it stays usable after the reader moves
			// to the next row.
			return returnGetAllFromSampleBlend;
		}

		#endregion
	}
}
