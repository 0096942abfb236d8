/*
 * Builds a JobTemplateElement from each row of the GetJobTemplateElementSearch procedure. The
 * caller moves the reader row by row and calls Construct once per row, getting a separate entity
 * each time. Columns are matched by name and copied into the entity only when they are not null.
 * The column set is the same one the other JobTemplateElement readers expect.
 */
using System;
using System.Text;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Keeps no state between rows, so paging or sorting of the search has no effect on how a row
    /// is read.
    /// </summary>
    internal class GetJobTemplateElementSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement>
    {
		/// <summary>
		/// A search result that omits any listed column makes GetOrdinal throw; all columns are
		/// read as they come, with no string trimming or conversion beyond the typed getters.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement jobTemplateElement = new BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement();
			// RCount is read from each row alongside the element's own columns and stored on the
			// entity.
			int iRCount = reader.GetOrdinal("RCount");

			// Without this test, GetInt32 would be called on a database null; with it, a null
			// RCount just leaves the property unset.
			if (!reader.IsDBNull(iRCount))
				jobTemplateElement.RCount = reader.GetInt32(iRCount);
			int iAllowNegatives = reader.GetOrdinal("AllowNegatives");

			// AllowNegatives must be a boolean column, since GetBoolean reads it before
			// Convert.ToBoolean, which passes a bool through unchanged.
			if (!reader.IsDBNull(iAllowNegatives))
				jobTemplateElement.AllowNegatives = System.Convert.ToBoolean(reader.GetBoolean(iAllowNegatives));
			int iAnalysisCode = reader.GetOrdinal("AnalysisCode");

			if (!reader.IsDBNull(iAnalysisCode))
				jobTemplateElement.AnalysisCode = reader.GetString(iAnalysisCode);
			int iCreatedBy = reader.GetOrdinal("CreatedBy");

			if (!reader.IsDBNull(iCreatedBy))
				jobTemplateElement.CreatedBy = reader.GetString(iCreatedBy);
			int iCreatedOn = reader.GetOrdinal("CreatedOn");

			// CreatedOn is copied as stored; no time zone adjustment happens here.
			if (!reader.IsDBNull(iCreatedOn))
				jobTemplateElement.CreatedOn = System.Convert.ToDateTime(reader.GetDateTime(iCreatedOn));
			int iDetectionLimit = reader.GetOrdinal("DetectionLimit");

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

			// Equation is kept as the raw string from the row; it is not parsed or evaluated here.
			if (!reader.IsDBNull(iEquation))
				jobTemplateElement.Equation = reader.GetString(iEquation);
			int iEquationID = reader.GetOrdinal("EquationID");

			if (!reader.IsDBNull(iEquationID))
				jobTemplateElement.EquationID = Convert.ToInt32(reader.GetInt32(iEquationID));
			int iFlags = reader.GetOrdinal("Flags");

			if (!reader.IsDBNull(iFlags))
				jobTemplateElement.Flags = Convert.ToInt32(reader.GetInt32(iFlags));
			int iJobTemplateElementID = reader.GetOrdinal("JobTemplateElementID");

			// Each search row carries its own JobTemplateElementID, which identifies the entity
			// built from it.
			if (!reader.IsDBNull(iJobTemplateElementID))
				jobTemplateElement.JobTemplateElementID = reader.GetInt32(iJobTemplateElementID);
			int iJobTemplateID = reader.GetOrdinal("JobTemplateID");

			if (!reader.IsDBNull(iJobTemplateID))
				jobTemplateElement.JobTemplateID = reader.GetInt32(iJobTemplateID);
			int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

			if (!reader.IsDBNull(iLastUpdatedBy))
				jobTemplateElement.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
			int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

			if (!reader.IsDBNull(iLastUpdatedOn))
			{
				if (!reader.IsDBNull(iLastUpdatedOn))
					jobTemplateElement.LastUpdatedOn = Convert.ToDateTime(reader.GetDateTime(iLastUpdatedOn));
			}
			int iLocationID = reader.GetOrdinal("LocationID");

			// LocationID is set only when present; a null location leaves the property as
			// constructed.
			if (!reader.IsDBNull(iLocationID))
				jobTemplateElement.LocationID = reader.GetInt32(iLocationID);
			int iPrintWorkSheet = reader.GetOrdinal("PrintWorkSheet");

			if (!reader.IsDBNull(iPrintWorkSheet))
				jobTemplateElement.PrintWorkSheet = Convert.ToBoolean(reader.GetBoolean(iPrintWorkSheet));
			int iReported = reader.GetOrdinal("Reported");

			if (!reader.IsDBNull(iReported))
				jobTemplateElement.Reported = reader.GetBoolean(iReported);
			int iReportOrder = reader.GetOrdinal("ReportOrder");

			if (!reader.IsDBNull(iReportOrder))
				jobTemplateElement.ReportOrder = Convert.ToInt32(reader.GetInt32(iReportOrder));
			int iResultIncrement = reader.GetOrdinal("ResultIncrement");

			// ResultIncrement stays a string, whatever numeric text it holds.
			if (!reader.IsDBNull(iResultIncrement))
				jobTemplateElement.ResultIncrement = reader.GetString(iResultIncrement);
			int iSignificantFigure = reader.GetOrdinal("SignificantFigure");

			if (!reader.IsDBNull(iSignificantFigure))
				jobTemplateElement.SignificantFigure = Convert.ToInt32(reader.GetInt32(iSignificantFigure));
			int iUnitID = reader.GetOrdinal("UnitID");

			// UnitID is read as an int, so the column must be an integer type.
			if (!reader.IsDBNull(iUnitID))
				jobTemplateElement.UnitID = reader.GetInt32(iUnitID);
			int iWeightColumn = reader.GetOrdinal("WeightColumn");

			if (!reader.IsDBNull(iWeightColumn))
				jobTemplateElement.WeightColumn = reader.GetString(iWeightColumn);
			// Returns the entity even if all columns were null.
			return jobTemplateElement;
		}
    }
}
