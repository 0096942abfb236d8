/*
 * Builds one JobElement from the row a data reader is already positioned on. The method never
 * calls Read, so the caller must advance the reader first, and may call Construct once per row.
 * Each column is looked up by name and tested for database null. Only then is it read with a
 * getter matching the property's type. A null column therefore leaves that property at whatever
 * the new JobElement starts with.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of IDomainObjectFactory for the JobElement domain object.
	/// </summary>
	internal sealed class GetJobElementByJobElementIDFactory :
		IDomainObjectFactory<JobElement>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Constructs a single instance of a JobElement domain object based on the current record in
		/// the data reader.
		/// </summary>
		/// <param name="reader">Data reader that is being used to obtain the current record to use to construct the object.</param>
		/// <returns>Instance of the JobElement domain object.</returns>
		public JobElement Construct(
			IDataReader reader)
		{
			// This fresh instance supplies the value for every null column, because a property
			// whose column is null is simply never assigned.
			JobElement jobElement = new JobElement();
			// Index is reused for every column and holds the ordinal that GetOrdinal returned for
			// the most recent column name.
			int index = 0;

			// GetOrdinal needs every column name below to exist in the result set. A missing
			// column throws instead of being skipped, so the query feeding this reader must return
			// all of them.
			index = reader.GetOrdinal("AllowNegatives");
			// The null test comes before each typed getter because those getters throw when asked
			// to read a database null.
			if (!reader.IsDBNull(index))
			{
				jobElement.AllowNegatives = reader.GetBoolean(index);
			}

			index = reader.GetOrdinal("AnalysisCode");
			if (!reader.IsDBNull(index))
			{
				jobElement.AnalysisCode = reader.GetString(index);
			}

			index = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(index))
			{
				jobElement.CreatedBy = reader.GetString(index);
			}

			index = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(index))
			{
				jobElement.CreatedOn = reader.GetDateTime(index);
			}

			index = reader.GetOrdinal("DetectionLimit");
			if (!reader.IsDBNull(index))
			{
				// DetectionLimit is read as text rather than as a number, so its column has to
				// hold a string type.
				jobElement.DetectionLimit = reader.GetString(index);
			}

			index = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(index))
			{
				jobElement.DigestCode = reader.GetString(index);
			}

			index = reader.GetOrdinal("ElementID");
			if (!reader.IsDBNull(index))
			{
				jobElement.ElementID = reader.GetInt32(index);
			}

			index = reader.GetOrdinal("ElementName");
			if (!reader.IsDBNull(index))
			{
				jobElement.ElementName = reader.GetString(index);
			}

			index = reader.GetOrdinal("ElementSymbol");
			if (!reader.IsDBNull(index))
			{
				jobElement.ElementSymbol = reader.GetString(index);
			}

			index = reader.GetOrdinal("EquationID");
			if (!reader.IsDBNull(index))
			{
				jobElement.EquationID = reader.GetInt32(index);
			}

			index = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(index))
			{
				jobElement.Flags = reader.GetInt32(index);
			}

			index = reader.GetOrdinal("JobElementID");
			if (!reader.IsDBNull(index))
			{
				jobElement.JobElementID = reader.GetInt32(index);
			}

			index = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(index))
			{
				// JobID is read with GetInt64 while the other ID columns use GetInt32. Each
				// getter's type has to agree with the type of its column.
				jobElement.JobID = reader.GetInt64(index);
			}

			index = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(index))
			{
				jobElement.LastUpdatedBy = reader.GetString(index);
			}

			index = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(index))
			{
				jobElement.LastUpdatedOn = reader.GetDateTime(index);
			}

			index = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(index))
			{
				jobElement.LocationID = reader.GetInt32(index);
			}

			index = reader.GetOrdinal("PrintWorkSheet");
			if (!reader.IsDBNull(index))
			{
				jobElement.PrintWorkSheet = reader.GetBoolean(index);
			}

			index = reader.GetOrdinal("Reported");
			if (!reader.IsDBNull(index))
			{
				jobElement.Reported = reader.GetBoolean(index);
			}

			index = reader.GetOrdinal("ReportedName");
			if (!reader.IsDBNull(index))
			{
				jobElement.ReportedName = reader.GetString(index);
			}

			index = reader.GetOrdinal("ReportOrder");
			if (!reader.IsDBNull(index))
			{
				jobElement.ReportOrder = reader.GetInt32(index);
			}

			index = reader.GetOrdinal("ResultIncrement");
			if (!reader.IsDBNull(index))
			{
				jobElement.ResultIncrement = reader.GetString(index);
			}

			index = reader.GetOrdinal("SignificantFigure");
			if (!reader.IsDBNull(index))
			{
				jobElement.SignificantFigure = reader.GetInt32(index);
			}

			index = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(index))
			{
				jobElement.UnitID = reader.GetInt32(index);
			}

			index = reader.GetOrdinal("WeightColumn");
			if (!reader.IsDBNull(index))
			{
				jobElement.WeightColumn = reader.GetString(index);
			}

			index = reader.GetOrdinal("IsSignedOff");
			if (!reader.IsDBNull(index))
			{
				jobElement.IsSignedOff = reader.GetBoolean(index);
			}

			index = reader.GetOrdinal("SignedOn");
			if (!reader.IsDBNull(index))
			{
				jobElement.SignedOn = reader.GetDateTime(index);
			}

			index = reader.GetOrdinal("SignedBy");
			if (!reader.IsDBNull(index))
			{
				jobElement.SignedBy = reader.GetString(index);
			}

			index = reader.GetOrdinal("CatchWeight");
			if (!reader.IsDBNull(index))
			{
				// CatchWeight is the only column read as decimal.
				jobElement.CatchWeight = reader.GetDecimal(index);
			}

			index = reader.GetOrdinal("Equation");
			if (!reader.IsDBNull(index))
			{
				jobElement.Equation = reader.GetString(index);
			}

			index = reader.GetOrdinal("DisplayOrder");
			if (!reader.IsDBNull(index))
			{
				jobElement.DisplayOrder = reader.GetInt32(index);
			}

			index = reader.GetOrdinal("MinDL");
			if (!reader.IsDBNull(index))
			{
				jobElement.MinDL = reader.GetString(index);
			}

			index = reader.GetOrdinal("MaxDL");
			if (!reader.IsDBNull(index))
			{
				jobElement.MaxDL = reader.GetString(index);
			}

			index = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(index))
			{
				jobElement.SchemeID = reader.GetInt32(index);
			}

			index = reader.GetOrdinal("SuiteReplicateCount");
			if (!reader.IsDBNull(index))
			{
				// GetInt16 expects a 16-bit integer column, narrower than the other integer
				// columns read here.
				jobElement.SuiteReplicateCount = reader.GetInt16(index);
			}

			// The reader's position is unchanged by this method, so moving to the next row stays
			// with the caller.
			return jobElement;
		}

		#endregion
	}
}
