/*
 * Turns the current row of a data reader into a JobToOven entity by copying ten columns, by name,
 * into matching properties. Construct looks up each column's ordinal and reads the value with the
 * getter for its expected type. When the column holds a database null, the assignment is skipped,
 * so the property keeps whatever value the new entity starts with.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Text;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromJobToOvenFactory : IDomainObjectFactory<global::BraveNor.LIMS.DAL.BusinessEntities.JobToOven>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// The reader must already be positioned on a row, and a column missing from the result set
		/// makes GetOrdinal throw.
		/// </summary>
		public global::BraveNor.LIMS.DAL.BusinessEntities.JobToOven Construct(IDataReader reader)
		{
			global::BraveNor.LIMS.DAL.BusinessEntities.JobToOven jobToOven = new global::BraveNor.LIMS.DAL.BusinessEntities.JobToOven();
			int ordinal;
			
			ordinal = reader.GetOrdinal("JobToOvenID");
			if (!reader.IsDBNull(ordinal))
			{
				jobToOven.JobToOvenID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(ordinal))
			{
				// JobID is read as a 64-bit integer, unlike the 32-bit ID columns, so the column
				// must hold that type or GetInt64 fails.
				jobToOven.JobID = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("OvenID");
			if (!reader.IsDBNull(ordinal))
			{
				jobToOven.OvenID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("StartDate");
			if (!reader.IsDBNull(ordinal))
			{
				jobToOven.StartDate = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("FinishDate");
			if (!reader.IsDBNull(ordinal))
			{
				jobToOven.FinishDate = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("Temperature");
			if (!reader.IsDBNull(ordinal))
			{
				jobToOven.Temperature = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("TemperatureUnitID");
			if (!reader.IsDBNull(ordinal))
			{
				jobToOven.TemperatureUnitID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("TrayNo");
			if (!reader.IsDBNull(ordinal))
			{
				jobToOven.TrayNo = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("ThermometerUsed");
			if (!reader.IsDBNull(ordinal))
			{
				jobToOven.ThermometerUsed = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("ThePot");
			if (!reader.IsDBNull(ordinal))
			{
				jobToOven.ThePot = reader.GetString(ordinal);
			}

			return jobToOven;
		}

		#endregion
	}
}
