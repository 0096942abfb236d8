/*
 * Maps rows from the GetAllFromSuiteInclusionExclusionElement stored procedure into
 * SuiteInclusionExclusionElement entities, and builds the command that runs that procedure. The
 * selection factory creates a command with no parameters and ignores the identity it is given.
 * Construct turns the reader's current row into one entity. It looks up each column by name, so
 * the result set must contain every named column. A NULL column leaves the matching property at
 * the value the entity's constructor gave it. Because the command has no parameters, the name
 * mapper has nothing to translate and rejects every name.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlTypes;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Factory
    /// <summary>
    /// Factory Class to map the result returned from GetAllFromSuiteInclusionExclusionElement SP to the
    /// SuiteInclusionExclusionElement business entity
    /// </summary>
    internal class GetAllFromSuiteInclusionExclusionElementFactory : IDomainObjectFactory<SuiteInclusionExclusionElement>
    {
        /// <summary>
        /// Method to construct the object graph
        /// </summary>
        /// <param name="reader">IDataReader Reference</param>
        public SuiteInclusionExclusionElement Construct(IDataReader reader)
        {
            // The entity starts with its constructor defaults. Each block below overwrites a
            // property only when its column is not DBNull, so a NULL column keeps that default
            // instead of throwing from the typed getter.
            SuiteInclusionExclusionElement suiteInclusionExclusionElement = new SuiteInclusionExclusionElement();
            // The column is found by name, so column order in the procedure's SELECT does not
            // matter, but a renamed or missing column makes GetOrdinal throw before any later
            // property is read.
            int suiteInclusionExclusionElementIDOrdinal = reader.GetOrdinal("SuiteInclusionExclusionElementID");
            if (!reader.IsDBNull(suiteInclusionExclusionElementIDOrdinal))
            {
                suiteInclusionExclusionElement.SuiteInclusionExclusionElementID = reader.GetInt32(suiteInclusionExclusionElementIDOrdinal);
            }
            int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeIDOrdinal))
            {
                suiteInclusionExclusionElement.SchemeID = reader.GetInt32(schemeIDOrdinal);
            }
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal))
            {
                // The typed getters do not convert between types, so the column types must match.
                // JobID and Flags are read as 64-bit integers, the IDs, SignificantFigure and
                // ReportOrder as 32-bit, and a mismatch throws InvalidCastException.
                suiteInclusionExclusionElement.JobID = reader.GetInt64(jobIDOrdinal);
            }
            int specTypeOrdinal = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(specTypeOrdinal))
            {
                suiteInclusionExclusionElement.SpecType = reader.GetString(specTypeOrdinal);
            }
            int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbolOrdinal))
            {
                suiteInclusionExclusionElement.ElementSymbol = reader.GetString(elementSymbolOrdinal);
            }
            int detectionLimitOrdinal = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(detectionLimitOrdinal))
            {
                // DetectionLimit, ResultIncrement, MinDL and MaxDL are read as strings, not
                // numbers, so the entity receives the text exactly as the procedure returns it.
                suiteInclusionExclusionElement.DetectionLimit = reader.GetString(detectionLimitOrdinal);
            }
            int resultIncrementOrdinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(resultIncrementOrdinal))
            {
                suiteInclusionExclusionElement.ResultIncrement = reader.GetString(resultIncrementOrdinal);
            }
            int significantFigureOrdinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(significantFigureOrdinal))
            {
                suiteInclusionExclusionElement.SignificantFigure = reader.GetInt32(significantFigureOrdinal);
            }
            int unitIDOrdinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDOrdinal))
            {
                suiteInclusionExclusionElement.UnitID = reader.GetInt32(unitIDOrdinal);
            }
            int reportedNameOrdinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(reportedNameOrdinal))
            {
                suiteInclusionExclusionElement.ReportedName = reader.GetString(reportedNameOrdinal);
            }
            int reportedOrdinal = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(reportedOrdinal))
            {
                // GetBoolean needs a boolean (bit) column; an integer flag column would fail the
                // cast.
                suiteInclusionExclusionElement.Reported = reader.GetBoolean(reportedOrdinal);
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                suiteInclusionExclusionElement.Flags = reader.GetInt64(flagsOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                // CreatedOn and ModifiedOn keep the DateTime value the reader returns; no time
                // zone or kind is applied here.
                suiteInclusionExclusionElement.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                suiteInclusionExclusionElement.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int modifiedOnOrdinal = reader.GetOrdinal("ModifiedOn");
            if (!reader.IsDBNull(modifiedOnOrdinal))
            {
                suiteInclusionExclusionElement.ModifiedOn = reader.GetDateTime(modifiedOnOrdinal);
            }
            int modifiedByOrdinal = reader.GetOrdinal("ModifiedBy");
            if (!reader.IsDBNull(modifiedByOrdinal))
            {
                suiteInclusionExclusionElement.ModifiedBy = reader.GetString(modifiedByOrdinal);
            }
            // ReportedUnitID is optional like the rest; a NULL here leaves the property as the
            // constructor set it.
            int reportedUnitIDOrdinal = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(reportedUnitIDOrdinal))
            {
                suiteInclusionExclusionElement.ReportedUnitID = reader.GetInt32(reportedUnitIDOrdinal);
            }
            int minDLOrdinal = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(minDLOrdinal))
            {
                suiteInclusionExclusionElement.MinDL = reader.GetString(minDLOrdinal);
            }
            int maxDLOrdinal = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(maxDLOrdinal))
            {
                suiteInclusionExclusionElement.MaxDL = reader.GetString(maxDLOrdinal);
            }
            int printWorkSheetOrdinal = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(printWorkSheetOrdinal))
            {
                suiteInclusionExclusionElement.PrintWorkSheet = reader.GetBoolean(printWorkSheetOrdinal);
            }
            int reportOrderOrdinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(reportOrderOrdinal))
            {
                suiteInclusionExclusionElement.ReportOrder = reader.GetInt32(reportOrderOrdinal);
            }

            // Only properties whose columns were non-NULL have been set; this mapping reads no
            // display-format columns.
            return suiteInclusionExclusionElement;
        }
    }
    #endregion

    #region SelectionFactory
    /// <summary>
    /// Factory class for getting result from GetAllFromSuiteInclusionExclusionElement Stored Procedure
    /// </summary>
    internal sealed class GetAllFromSuiteInclusionExclusionElementSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        /// <summary>
        /// The NullableIdentity argument is not used. The command carries no parameters, so it
        /// selects whatever rows the procedure returns as a whole.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSuiteInclusionExclusionElement");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command declares no parameters, so every name passed in is rejected. The
            // ArgumentException carries the culture-formatted InvalidParameterName resource as its
            // message and the offending name as its parameter name.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
   }
    #endregion
}
