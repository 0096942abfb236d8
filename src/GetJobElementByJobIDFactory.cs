/*
 * Builds a JobElement from the current row of a data reader by copying 34 named columns into
 * same-named properties. Each column goes through the same three steps: find its ordinal by name,
 * skip it if it is NULL, and otherwise read it with the getter that matches its type. A NULL
 * column leaves that property at the value a new JobElement starts with. The reader is never
 * advanced, so the caller drives the row loop and calls Construct once per row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates GetJobElementByJobID.sql
    /// </summary>
    internal class GetJobElementByJobIDFactory : IDomainObjectFactory<JobElement>
    {

        /// <summary>
        /// Every one of the 34 column names must be present in the result set, even a column that
        /// is always NULL, because GetOrdinal is called before the NULL check. The blocks are
        /// independent and can run in any order, since each one finds its column by name.
        /// </summary>
        public JobElement Construct(IDataReader reader) 
        {
            JobElement businessEntity = new JobElement();
			int ordinalAllowNegatives = reader.GetOrdinal("AllowNegatives");
			if (!reader.IsDBNull(ordinalAllowNegatives))
			{
				// GetBoolean is used for AllowNegatives, PrintWorkSheet, Reported and IsSignedOff,
				// so those columns must hold boolean values.
				businessEntity.AllowNegatives = reader.GetBoolean(ordinalAllowNegatives);
			}
			int ordinalAnalysisCode = reader.GetOrdinal("AnalysisCode");
			if (!reader.IsDBNull(ordinalAnalysisCode))
			{
				businessEntity.AnalysisCode = reader.GetString(ordinalAnalysisCode);
			}
			int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinalCreatedBy))
			{
				businessEntity.CreatedBy = reader.GetString(ordinalCreatedBy);
			}
			int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinalCreatedOn))
			{
				businessEntity.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}
			int ordinalDetectionLimit = reader.GetOrdinal("DetectionLimit");
			if (!reader.IsDBNull(ordinalDetectionLimit))
			{
				// DetectionLimit, ResultIncrement, MinDL and MaxDL are all read with GetString.
				// The entity gets their text unparsed rather than as numbers.
				businessEntity.DetectionLimit = reader.GetString(ordinalDetectionLimit);
			}
			int ordinalDigestCode = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(ordinalDigestCode))
			{
				businessEntity.DigestCode = reader.GetString(ordinalDigestCode);
			}
			int ordinalElementID = reader.GetOrdinal("ElementID");
			if (!reader.IsDBNull(ordinalElementID))
			{
				// ElementID and the other ID columns are read with GetInt32. JobID is the one
				// exception and is read as a 64-bit value further down.
				businessEntity.ElementID = reader.GetInt32(ordinalElementID);
			}
			int ordinalElementName = reader.GetOrdinal("ElementName");
			if (!reader.IsDBNull(ordinalElementName))
			{
				businessEntity.ElementName = reader.GetString(ordinalElementName);
			}
			int ordinalElementSymbol = reader.GetOrdinal("ElementSymbol");
			if (!reader.IsDBNull(ordinalElementSymbol))
			{
				businessEntity.ElementSymbol = reader.GetString(ordinalElementSymbol);
			}
			int ordinalEquationID = reader.GetOrdinal("EquationID");
			if (!reader.IsDBNull(ordinalEquationID))
			{
				businessEntity.EquationID = reader.GetInt32(ordinalEquationID);
			}
			int ordinalFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinalFlags))
			{
				businessEntity.Flags = reader.GetInt32(ordinalFlags);
			}
			int ordinalJobElementID = reader.GetOrdinal("JobElementID");
			if (!reader.IsDBNull(ordinalJobElementID))
			{
				businessEntity.JobElementID = reader.GetInt32(ordinalJobElementID);
			}
			int ordinalJobID = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(ordinalJobID))
			{
				// JobID is read as a 64-bit value and cast to int before it is assigned. For
				// example, a stored 1234 becomes the int 1234.
				businessEntity.JobID = (int)reader.GetInt64(ordinalJobID);
			}
			int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinalLastUpdatedBy))
			{
				businessEntity.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}
			int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinalLastUpdatedOn))
			{
				businessEntity.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}
			int ordinalLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinalLocationID))
			{
				businessEntity.LocationID = reader.GetInt32(ordinalLocationID);
			}
			int ordinalPrintWorkSheet = reader.GetOrdinal("PrintWorkSheet");
			if (!reader.IsDBNull(ordinalPrintWorkSheet))
			{
				businessEntity.PrintWorkSheet = reader.GetBoolean(ordinalPrintWorkSheet);
			}
			int ordinalReported = reader.GetOrdinal("Reported");
			if (!reader.IsDBNull(ordinalReported))
			{
				businessEntity.Reported = reader.GetBoolean(ordinalReported);
			}
			int ordinalReportedName = reader.GetOrdinal("ReportedName");
			if (!reader.IsDBNull(ordinalReportedName))
			{
				businessEntity.ReportedName = reader.GetString(ordinalReportedName);
			}
			int ordinalReportOrder = reader.GetOrdinal("ReportOrder");
			if (!reader.IsDBNull(ordinalReportOrder))
			{
				businessEntity.ReportOrder = reader.GetInt32(ordinalReportOrder);
			}
			int ordinalResultIncrement = reader.GetOrdinal("ResultIncrement");
			if (!reader.IsDBNull(ordinalResultIncrement))
			{
				businessEntity.ResultIncrement = reader.GetString(ordinalResultIncrement);
			}
			int ordinalSignificantFigure = reader.GetOrdinal("SignificantFigure");
			if (!reader.IsDBNull(ordinalSignificantFigure))
			{
				businessEntity.SignificantFigure = reader.GetInt32(ordinalSignificantFigure);
			}
			int ordinalUnitID = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(ordinalUnitID))
			{
				businessEntity.UnitID = reader.GetInt32(ordinalUnitID);
			}
			int ordinalWeightColumn = reader.GetOrdinal("WeightColumn");
			if (!reader.IsDBNull(ordinalWeightColumn))
			{
				businessEntity.WeightColumn = reader.GetString(ordinalWeightColumn);
			}
			int ordinalIsSignedOff = reader.GetOrdinal("IsSignedOff");
			if (!reader.IsDBNull(ordinalIsSignedOff))
			{
				businessEntity.IsSignedOff = reader.GetBoolean(ordinalIsSignedOff);
			}
			int ordinalSignedOn = reader.GetOrdinal("SignedOn");
			if (!reader.IsDBNull(ordinalSignedOn))
			{
				businessEntity.SignedOn = reader.GetDateTime(ordinalSignedOn);
			}
			int ordinalSignedBy = reader.GetOrdinal("SignedBy");
			if (!reader.IsDBNull(ordinalSignedBy))
			{
				businessEntity.SignedBy = reader.GetString(ordinalSignedBy);
			}
			int ordinalCatchWeight = reader.GetOrdinal("CatchWeight");
			if (!reader.IsDBNull(ordinalCatchWeight))
			{
				// CatchWeight is the only column read with GetDecimal, so its column must hold a
				// decimal value.
				businessEntity.CatchWeight = reader.GetDecimal(ordinalCatchWeight);
			}
			int ordinalEquation = reader.GetOrdinal("Equation");
			if (!reader.IsDBNull(ordinalEquation))
			{
				businessEntity.Equation = reader.GetString(ordinalEquation);
			}
			int ordinalDisplayOrder = reader.GetOrdinal("DisplayOrder");
			if (!reader.IsDBNull(ordinalDisplayOrder))
			{
				businessEntity.DisplayOrder = reader.GetInt32(ordinalDisplayOrder);
			}
			int ordinalMinDL = reader.GetOrdinal("MinDL");
			if (!reader.IsDBNull(ordinalMinDL))
			{
				businessEntity.MinDL = reader.GetString(ordinalMinDL);
			}
			int ordinalMaxDL = reader.GetOrdinal("MaxDL");
			if (!reader.IsDBNull(ordinalMaxDL))
			{
				businessEntity.MaxDL = reader.GetString(ordinalMaxDL);
			}
			int ordinalSchemeID = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(ordinalSchemeID))
			{
				businessEntity.SchemeID = reader.GetInt32(ordinalSchemeID);
			}
			int ordinalSuiteReplicateCount = reader.GetOrdinal("SuiteReplicateCount");
			if (!reader.IsDBNull(ordinalSuiteReplicateCount))
			{
				// SuiteReplicateCount is read with GetInt16, so its column must be a 16-bit
				// integer. The short it returns is then assigned to the property.
				businessEntity.SuiteReplicateCount = reader.GetInt16(ordinalSuiteReplicateCount);
			}
            // The entity is returned even when every column was NULL. In that case it is a plain
            // new JobElement with nothing copied into it.
            return businessEntity;
        }
    }
}
