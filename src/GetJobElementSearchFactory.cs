/*
 * Turns the data reader's current row into a JobElement, reading the same columns with the same
 * getters as GetJobElementByJobElementIDFactory. Objects built from this reader and from the
 * single-record lookup therefore come out filled the same way. Read is never called here, so the
 * caller steps through the rows and calls Construct once for each. A column holding a database
 * null is skipped, and the matching property keeps its initial value.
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
	internal class GetJobElementSearchFactory :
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
			// Properties whose column is null keep the values this new instance was created with.
			JobElement jobElement = new JobElement();
			// Holds the ordinal of whichever column is currently being copied; it is overwritten
			// before each read.
			int index = 0;

			// Every name passed to GetOrdinal must be present in the result set, since a missing
			// column throws rather than being ignored.
			index = reader.GetOrdinal("AllowNegatives");
			// Each typed getter throws on a database null, so IsDBNull guards every read.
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
				// DetectionLimit, MinDL and MaxDL are all taken as strings rather than numbers.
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
				// JobID needs a 64-bit integer column, because it is read with GetInt64 while the
				// other IDs use GetInt32.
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
				// CatchWeight is read as decimal, the only such column in this row.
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
				// SuiteReplicateCount is read as a 16-bit integer, so its column must be that
				// narrow type.
				jobElement.SuiteReplicateCount = reader.GetInt16(index);
			}

			// The reader is left on the same row; advancing it is the caller's job.
			return jobElement;
		}

		#endregion
	}
}
