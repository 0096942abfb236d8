/*
 * Turns the current row of a data reader into a new ChartConfiguration for the repository's
 * GetAllFromChartConfiguration, which pairs it with GetAllFromChartConfigurationSelectionFactory
 * in the base Find. Each column is located by name and copied only when it is not DBNull, so a
 * NULL column leaves the property at whatever a new ChartConfiguration holds. The row must contain
 * all twenty-two columns named here, with database types matching the typed getters.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory that constructs a ChartConfiguration 
	/// from an IDataReader containing columns that match properties in the ChartConfiguration.
	/// </summary>
	internal class GetAllFromChartConfigurationFactory : IDomainObjectFactory<ChartConfiguration>
	{
		#region IDomainObjectFactory<ChartConfiguration> Members

		/// <summary>
		/// Constructs the ChartConfiguration from the IDataReader.
		/// </summary>
		/// <param name="reader">
		/// Data Reader.
		/// </param>
		/// <returns>
		/// The constructed ChartConfiguration.
		/// </returns>
		public ChartConfiguration Construct(IDataReader reader)
		{
			// A fresh object is created on each call, so nothing carries over from one row to the
			// next.
			var chartConfiguration = new ChartConfiguration();

			// GetOrdinal throws when the column is absent from the result set. A renamed or
			// dropped output column therefore fails the whole read instead of leaving one property
			// unset.
			int ordChartConfigurationID = reader.GetOrdinal("ChartConfigurationID");
			if (!reader.IsDBNull(ordChartConfigurationID))
			{
				// The typed getters do not convert. The key column must come back as a 64-bit
				// integer for GetInt64 to read it.
				chartConfiguration.ChartConfigurationID = reader.GetInt64(ordChartConfigurationID);
			}

			int ordName = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(ordName))
			{
				chartConfiguration.Name = reader.GetString(ordName);
			}

			int ordDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordDescription))
			{
				chartConfiguration.Description = reader.GetString(ordDescription);
			}

			int ordInstrumentID = reader.GetOrdinal("InstrumentID");
			if (!reader.IsDBNull(ordInstrumentID))
			{
				chartConfiguration.InstrumentID = reader.GetInt32(ordInstrumentID);
			}

			int ordSchemeID = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(ordSchemeID))
			{
				chartConfiguration.SchemeID = reader.GetInt32(ordSchemeID);
			}

			int ordOwners = reader.GetOrdinal("Owners");
			if (!reader.IsDBNull(ordOwners))
			{
				chartConfiguration.Owners = reader.GetString(ordOwners);
			}

			int ordStatusID = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(ordStatusID))
			{
				chartConfiguration.StatusID = reader.GetInt32(ordStatusID);
			}

			int ordStandardID = reader.GetOrdinal("StandardID");
			if (!reader.IsDBNull(ordStandardID))
			{
				chartConfiguration.StandardID = reader.GetInt32(ordStandardID);
			}

			int ordStandardSetID = reader.GetOrdinal("StandardSetID");
			if (!reader.IsDBNull(ordStandardSetID))
			{
				chartConfiguration.StandardSetID = reader.GetInt32(ordStandardSetID);
			}

			int ordChartValue = reader.GetOrdinal("ChartValue");
			if (!reader.IsDBNull(ordChartValue))
			{
				chartConfiguration.ChartValue = reader.GetString(ordChartValue);
			}

			int ordAlphaTCritical = reader.GetOrdinal("AlphaTCritical");
			// Read as a string, the same type the update factory sends for this field.
			if (!reader.IsDBNull(ordAlphaTCritical))
			{
				chartConfiguration.AlphaTCritical = reader.GetString(ordAlphaTCritical);
			}

			int ordAlphaFCritical = reader.GetOrdinal("AlphaFCritical");
			if (!reader.IsDBNull(ordAlphaFCritical))
			{
				chartConfiguration.AlphaFCritical = reader.GetString(ordAlphaFCritical);
			}

			int ordChartTypeID = reader.GetOrdinal("ChartTypeID");
			if (!reader.IsDBNull(ordChartTypeID))
			{
				chartConfiguration.ChartTypeID = reader.GetInt32(ordChartTypeID);
			}

			int ordControlStrategyID = reader.GetOrdinal("ControlStrategyID");
			if (!reader.IsDBNull(ordControlStrategyID))
			{
				chartConfiguration.ControlStrategyID = reader.GetInt32(ordControlStrategyID);
			}

			int ordDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ordDivisionID))
			{
				// DivisionID is the only field read with GetInt16, so its column must be a 16-bit
				// integer.
				chartConfiguration.DivisionID = reader.GetInt16(ordDivisionID);
			}

			int ordLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordLocationID))
			{
				chartConfiguration.LocationID = reader.GetInt32(ordLocationID);
			}

			int ordActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordActive))
			{
				// A NULL here is not turned into false; the property is simply left unassigned.
				chartConfiguration.Active = reader.GetBoolean(ordActive);
			}
			
			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				chartConfiguration.Flags = reader.GetInt32(ordFlags);
			}

			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				chartConfiguration.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}

			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				// Read as returned by the database, with no time-zone handling.
				chartConfiguration.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}

			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				chartConfiguration.CreatedBy = reader.GetString(ordCreatedBy);
			}

			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				chartConfiguration.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}

			// The RCount column is not read here, unlike in the search factory, so entities built
			// by this factory never have it assigned.
			return chartConfiguration;
 		}

		#endregion
	}
}
