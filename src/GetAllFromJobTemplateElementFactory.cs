/*
 * Builds one JobTemplateElement from the current row of a data reader, for the rows of the
 * GetAllFromJobTemplateElement procedure. Construct reads only the row the reader is on, so the
 * caller advances the reader and calls it once per row. Each column is found by name, checked for
 * database null, and copied into the matching property with a typed getter. A null column skips
 * its assignment, so that property keeps whatever the new entity started with.
 */
using System;
using System.Text;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so one instance can build any number of rows; nothing carries over from one
    /// call to the next.
    /// </summary>
    internal class GetAllFromJobTemplateElementFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement>
    {
		/// <summary>
		/// Every column named below must be in the result set, or GetOrdinal throws and the
		/// remaining fields are never read.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement jobTemplateElement = new BraveNor.LIMS.DAL.BusinessEntities.JobTemplateElement();
			// Ordinals are looked up by name on each call, so the column order in the result set
			// does not matter, only the names.
			int iRCount = reader.GetOrdinal("RCount");

			// The null check comes first because typed getters such as GetInt32 cannot return a
			// database null; skipping the assignment leaves the property untouched.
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

			if (!reader.IsDBNull(iEquationID))
				jobTemplateElement.EquationID = Convert.ToInt32(reader.GetInt32(iEquationID));
			int iFlags = reader.GetOrdinal("Flags");

			if (!reader.IsDBNull(iFlags))
				jobTemplateElement.Flags = Convert.ToInt32(reader.GetInt32(iFlags));
			int iJobTemplateElementID = reader.GetOrdinal("JobTemplateElementID");

			if (!reader.IsDBNull(iJobTemplateElementID))
				jobTemplateElement.JobTemplateElementID = reader.GetInt32(iJobTemplateElementID);
			int iJobTemplateID = reader.GetOrdinal("JobTemplateID");

			if (!reader.IsDBNull(iJobTemplateID))
				jobTemplateElement.JobTemplateID = reader.GetInt32(iJobTemplateID);
			int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

			if (!reader.IsDBNull(iLastUpdatedBy))
				jobTemplateElement.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
			int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

			// LastUpdatedOn, like CreatedOn, is taken as a DateTime straight from the reader and
			// is set only when the column holds a value.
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

			if (!reader.IsDBNull(iReported))
				jobTemplateElement.Reported = reader.GetBoolean(iReported);
			int iReportOrder = reader.GetOrdinal("ReportOrder");

			if (!reader.IsDBNull(iReportOrder))
				jobTemplateElement.ReportOrder = Convert.ToInt32(reader.GetInt32(iReportOrder));
			int iResultIncrement = reader.GetOrdinal("ResultIncrement");

			// ResultIncrement is read as a string, not a number, to fill a string property.
			if (!reader.IsDBNull(iResultIncrement))
				jobTemplateElement.ResultIncrement = reader.GetString(iResultIncrement);
			int iSignificantFigure = reader.GetOrdinal("SignificantFigure");

			if (!reader.IsDBNull(iSignificantFigure))
				jobTemplateElement.SignificantFigure = Convert.ToInt32(reader.GetInt32(iSignificantFigure));
			int iUnitID = reader.GetOrdinal("UnitID");

			if (!reader.IsDBNull(iUnitID))
				jobTemplateElement.UnitID = reader.GetInt32(iUnitID);
			int iWeightColumn = reader.GetOrdinal("WeightColumn");

			if (!reader.IsDBNull(iWeightColumn))
				jobTemplateElement.WeightColumn = reader.GetString(iWeightColumn);
			// The entity is returned even when every column was null; nothing here rejects an
			// empty row.
			return jobTemplateElement;
		}
    }
}
