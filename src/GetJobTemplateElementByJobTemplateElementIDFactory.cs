/*
 * Turns the row returned by the GetJobTemplateElementByJobTemplateElementID procedure into a new
 * JobTemplateElement. Construct works on the reader's current row only and leaves advancing the
 * reader to the caller. It reads the same column set as the other JobTemplateElement readers,
 * including RCount, matching each column by name. It copies only the non-null columns into the
 * entity.
 */
using System;
using System.Text;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and without state; the reader is passed in on each call and not kept.
    /// </summary>
    internal sealed class GetJobTemplateElementByJobTemplateElementIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement>
    {
		/// <summary>
		/// Fails through GetOrdinal if the procedure's result lacks any of the listed columns, even
		/// one whose value would have been null.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement jobTemplateElement = new BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement();
			// RCount is required here even though this read is keyed by one ID; the column must
			// exist in the result set.
			int iRCount = reader.GetOrdinal("RCount");

			// A database null leaves RCount as the fresh entity had it, instead of calling
			// GetInt32 on a null value.
			if (!reader.IsDBNull(iRCount))
				jobTemplateElement.RCount = reader.GetInt32(iRCount);
			int iAllowNegatives = reader.GetOrdinal("AllowNegatives");

			if (!reader.IsDBNull(iAllowNegatives))
				jobTemplateElement.AllowNegatives = System.Convert.ToBoolean(reader.GetBoolean(iAllowNegatives));
			int iAnalysisCode = reader.GetOrdinal("AnalysisCode");

			if (!reader.IsDBNull(iAnalysisCode))
				jobTemplateElement.AnalysisCode = reader.GetString(iAnalysisCode);
			int iCreatedBy = reader.GetOrdinal("CreatedBy");

			if (!reader.IsDBNull(iCreatedBy))
				jobTemplateElement.CreatedBy = reader.GetString(iCreatedBy);
			int iCreatedOn = reader.GetOrdinal("CreatedOn");

			if (!reader.IsDBNull(iCreatedOn))
				jobTemplateElement.CreatedOn = System.Convert.ToDateTime(reader.GetDateTime(iCreatedOn));
			int iDetectionLimit = reader.GetOrdinal("DetectionLimit");

			// DetectionLimit comes back as a string, so whatever text the database holds is copied
			// unchanged.
			if (!reader.IsDBNull(iDetectionLimit))
				jobTemplateElement.DetectionLimit = reader.GetString(iDetectionLimit);
			int iDigestCode = reader.GetOrdinal("DigestCode");

			if (!reader.IsDBNull(iDigestCode))
				jobTemplateElement.DigestCode = reader.GetString(iDigestCode);
			int iElementName = reader.GetOrdinal("ElementName");

			if (!reader.IsDBNull(iElementName))
				jobTemplateElement.ElementName = reader.GetString(iElementName);
			int iElementSymbol = reader.GetOrdinal("ElementSymbol");

			if (!reader.IsDBNull(iElementSymbol))
				jobTemplateElement.ElementSymbol = reader.GetString(iElementSymbol);
			int iEquation = reader.GetOrdinal("Equation");

			if (!reader.IsDBNull(iEquation))
				jobTemplateElement.Equation = reader.GetString(iEquation);
			int iEquationID = reader.GetOrdinal("EquationID");

			// Convert.ToInt32 of an int returns the same value, so EquationID must be an integer
			// column.
			if (!reader.IsDBNull(iEquationID))
				jobTemplateElement.EquationID = Convert.ToInt32(reader.GetInt32(iEquationID));
			int iFlags = reader.GetOrdinal("Flags");

			if (!reader.IsDBNull(iFlags))
				jobTemplateElement.Flags = Convert.ToInt32(reader.GetInt32(iFlags));
			int iJobTemplateElementID = reader.GetOrdinal("JobTemplateElementID");

			// The entity's ID comes from the row, so a row with a null JobTemplateElementID yields
			// an entity without its key set.
			if (!reader.IsDBNull(iJobTemplateElementID))
				jobTemplateElement.JobTemplateElementID = reader.GetInt32(iJobTemplateElementID);
			int iJobTemplateID = reader.GetOrdinal("JobTemplateID");

			if (!reader.IsDBNull(iJobTemplateID))
				jobTemplateElement.JobTemplateID = reader.GetInt32(iJobTemplateID);
			int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

			if (!reader.IsDBNull(iLastUpdatedBy))
				jobTemplateElement.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
			int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

			// LastUpdatedOn is assigned only when the column has a value; the inner test checks
			// the same column again before reading it.
			if (!reader.IsDBNull(iLastUpdatedOn))
			{
				if (!reader.IsDBNull(iLastUpdatedOn))
					jobTemplateElement.LastUpdatedOn = Convert.ToDateTime(reader.GetDateTime(iLastUpdatedOn));
			}
			int iLocationID = reader.GetOrdinal("LocationID");

			if (!reader.IsDBNull(iLocationID))
				jobTemplateElement.LocationID = reader.GetInt32(iLocationID);
			int iPrintWorkSheet = reader.GetOrdinal("PrintWorkSheet");

			if (!reader.IsDBNull(iPrintWorkSheet))
				jobTemplateElement.PrintWorkSheet = Convert.ToBoolean(reader.GetBoolean(iPrintWorkSheet));
			int iReported = reader.GetOrdinal("Reported");

			// Reported is read with GetBoolean, so the column must be boolean-typed in the result.
			if (!reader.IsDBNull(iReported))
				jobTemplateElement.Reported = reader.GetBoolean(iReported);
			int iReportOrder = reader.GetOrdinal("ReportOrder");

			if (!reader.IsDBNull(iReportOrder))
				jobTemplateElement.ReportOrder = Convert.ToInt32(reader.GetInt32(iReportOrder));
			int iResultIncrement = reader.GetOrdinal("ResultIncrement");

			if (!reader.IsDBNull(iResultIncrement))
				jobTemplateElement.ResultIncrement = reader.GetString(iResultIncrement);
			int iSignificantFigure = reader.GetOrdinal("SignificantFigure");

			if (!reader.IsDBNull(iSignificantFigure))
				jobTemplateElement.SignificantFigure = Convert.ToInt32(reader.GetInt32(iSignificantFigure));
			int iUnitID = reader.GetOrdinal("UnitID");

			// UnitID is copied as an int when present, with no check that the unit exists.
			if (!reader.IsDBNull(iUnitID))
				jobTemplateElement.UnitID = reader.GetInt32(iUnitID);
			int iWeightColumn = reader.GetOrdinal("WeightColumn");

			if (!reader.IsDBNull(iWeightColumn))
				jobTemplateElement.WeightColumn = reader.GetString(iWeightColumn);
			// The caller receives a new entity per call; no instance is reused across rows.
			return jobTemplateElement;
		}
    }
}
