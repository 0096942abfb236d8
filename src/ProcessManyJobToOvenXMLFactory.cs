/*
 * Turns a row returned by the ProcessManyJobToOvenXML procedure into a JobToOven, reading the ten
 * columns the other JobToOven factories read plus ActionRequired. Each column is located by name
 * and read with the typed getter for its expected type. A database null leaves the property as the
 * new entity holds it.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Text;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyJobToOvenXMLFactory : IDomainObjectFactory<global::BraveNor.LIMS.DAL.BusinessEntities.JobToOven>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// The reader must be on a row whose result set includes ActionRequired as well as the ten
		/// usual columns; a result lacking any of them makes GetOrdinal throw.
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
			ordinal = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordinal))
			{
				// ActionRequired is read as a string and stored without being checked against any
				// fixed set of values.
				jobToOven.ActionRequired = reader.GetString(ordinal);
			}

			return jobToOven;
		}

		#endregion
	}
}
