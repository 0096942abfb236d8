/*
 * Copies one row of the job-element result set into a new BusinessEntities.JobElement, column by
 * column by name. The caller positions the reader on a row before each Construct call, and the
 * method does not move, close or dispose it. Every column is guarded by IsDBNull. NULL values are
 * skipped and leave the property as construction set it. Other values are read with the getter
 * that matches the property's type: Boolean, String, Int16, Int32, Int64, DateTime or Decimal.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Keeps nothing between calls, and each Construct returns an independent JobElement.
    /// </summary>
    class GetAllFromJobElementFactory : IDomainObjectFactory<BusinessEntities.JobElement>
    {
        public BusinessEntities.JobElement Construct(IDataReader reader)
        {
            BusinessEntities.JobElement jobElement = new BusinessEntities.JobElement();

            // Index of the column being read. It is resolved by name before the NULL test, so the
            // check and the read use the same position.
            int ordinal;
            
            
            // Every name below must appear in the result set. A missing column makes GetOrdinal
            // throw and stops the whole row, instead of leaving only that property unset.
            ordinal = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(ordinal)) jobElement.AllowNegatives = reader.GetBoolean(ordinal);
            
            ordinal = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinal)) jobElement.AnalysisCode = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) jobElement.CreatedBy = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) jobElement.CreatedOn = reader.GetDateTime(ordinal);
            
            ordinal = reader.GetOrdinal("DetectionLimit");
            // DetectionLimit is read as text, as are ResultIncrement, MinDL and MaxDL further
            // down. The properties receive the string the query returns, not a parsed number.
            if (!reader.IsDBNull(ordinal)) jobElement.DetectionLimit = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinal)) jobElement.DigestCode = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinal)) jobElement.ElementID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinal)) jobElement.ElementName = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinal)) jobElement.ElementSymbol = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinal)) jobElement.EquationID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal)) jobElement.Flags = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("JobElementID");
            if (!reader.IsDBNull(ordinal)) jobElement.JobElementID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("JobID");
            // JobID is the only column read with GetInt64. The other ID columns (ElementID,
            // EquationID, JobElementID, LocationID, UnitID, SchemeID) use GetInt32.
            if (!reader.IsDBNull(ordinal)) jobElement.JobID = reader.GetInt64(ordinal);
            
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) jobElement.LastUpdatedBy = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            // This timestamp column is named LastUpdatedOn. The address factories read LastUpdated
            // instead, so the two column names are not interchangeable.
            if (!reader.IsDBNull(ordinal)) jobElement.LastUpdatedOn = reader.GetDateTime(ordinal);
            
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal)) jobElement.LocationID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(ordinal)) jobElement.PrintWorkSheet = reader.GetBoolean(ordinal);
            
            ordinal = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(ordinal)) jobElement.Reported = reader.GetBoolean(ordinal);
            
            ordinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinal)) jobElement.ReportedName = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinal)) jobElement.ReportOrder = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinal)) jobElement.ResultIncrement = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinal)) jobElement.SignificantFigure = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinal)) jobElement.UnitID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(ordinal)) jobElement.WeightColumn = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("IsSignedOff");
            // IsSignedOff, SignedOn and SignedBy are each checked on their own. If the other
            // columns are NULL, a row can yield the flag with no date or signer set.
            if (!reader.IsDBNull(ordinal)) jobElement.IsSignedOff = reader.GetBoolean(ordinal);
            
            ordinal = reader.GetOrdinal("SignedOn");
            if (!reader.IsDBNull(ordinal)) jobElement.SignedOn = reader.GetDateTime(ordinal);
            
            ordinal = reader.GetOrdinal("SignedBy");
            if (!reader.IsDBNull(ordinal)) jobElement.SignedBy = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("CatchWeight");
            // CatchWeight is the only decimal read in this method, done through GetDecimal.
            if (!reader.IsDBNull(ordinal)) jobElement.CatchWeight = reader.GetDecimal(ordinal);
            
            ordinal = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(ordinal)) jobElement.Equation = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(ordinal)) jobElement.DisplayOrder = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(ordinal)) jobElement.MinDL = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(ordinal)) jobElement.MaxDL = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ordinal)) jobElement.SchemeID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("SuiteReplicateCount");
            // SuiteReplicateCount is read with GetInt16, the only 16-bit read here, and it is the
            // last column before the entity is returned.
            if (!reader.IsDBNull(ordinal)) jobElement.SuiteReplicateCount = reader.GetInt16(ordinal);

            // Returned even if every column was NULL.
            return jobElement;
        }
    }
}
