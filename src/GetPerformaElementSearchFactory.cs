/*
 * Turns the current row of a data reader into a new PerformaElement, copying each named column
 * into the matching property. Every column is looked up by name and tested for database NULL
 * before it is read with the typed getter that fits it. A NULL therefore leaves the property at
 * whatever a newly built PerformaElement holds. The reader is never advanced or closed here: the
 * caller positions it on a row before calling Construct and still owns it afterwards.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPerformaElementSearchFactory : IDomainObjectFactory<PerformaElement>
    {
        /// <summary>
        /// Reads only the current row. Each column must exist in the result set under the exact
        /// name used below, because GetOrdinal throws for an unknown name even when the value would
        /// be NULL. Adding a property therefore means adding both the column to the query and a
        /// block here.
        /// </summary>
        public PerformaElement Construct(IDataReader reader)
        {
            PerformaElement performaElement = new PerformaElement();
            // Every block follows the same pattern: find the ordinal once, then skip the read on
            // NULL, because typed getters such as GetBoolean throw on a NULL value instead of
            // returning a default.
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                performaElement.Active = new bool?(reader.GetBoolean(activeOrdinal));
            }
            int allowNegativesOrdinal = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(allowNegativesOrdinal))
            {
                performaElement.AllowNegatives = new bool?(reader.GetBoolean(allowNegativesOrdinal));
            }
            int analysisCodeOrdinal = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(analysisCodeOrdinal))
            {
                performaElement.AnalysisCode = reader.GetString(analysisCodeOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                performaElement.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                performaElement.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
            }
            // DetectionLimit is read as text, so the column must come back as a character type;
            // GetString does not convert numeric columns and throws on them.
            int detectionLimitOrdinal = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(detectionLimitOrdinal))
            {
                performaElement.DetectionLimit = reader.GetString(detectionLimitOrdinal);
            }
            int digestCodeOrdinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(digestCodeOrdinal))
            {
                performaElement.DigestCode = reader.GetString(digestCodeOrdinal);
            }
            // ElementID, PerformaElementID, PerformaID, LocationID, UnitID and Reported are
            // assigned without a nullable wrapper, unlike Active or EquationID. A NULL in any of
            // them still just skips the assignment.
            int elementIDOrdinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(elementIDOrdinal))
            {
                performaElement.ElementID = reader.GetInt32(elementIDOrdinal);
            }
            int elementNameOrdinal = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(elementNameOrdinal))
            {
                performaElement.ElementName = reader.GetString(elementNameOrdinal);
            }
            int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbolOrdinal))
            {
                performaElement.ElementSymbol = reader.GetString(elementSymbolOrdinal);
            }
            int equationIDOrdinal = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(equationIDOrdinal))
            {
                performaElement.EquationID = new int?(reader.GetInt32(equationIDOrdinal));
            }
            // Flags is copied as a raw integer; no bits are interpreted here.
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                performaElement.Flags = new int?(reader.GetInt32(flagsOrdinal));
            }
            int performaElementIDOrdinal = reader.GetOrdinal("PerformaElementID");
            if (!reader.IsDBNull(performaElementIDOrdinal))
            {
                performaElement.PerformaElementID = reader.GetInt32(performaElementIDOrdinal);
            }
            int performaIDOrdinal = reader.GetOrdinal("PerformaID");
            if (!reader.IsDBNull(performaIDOrdinal))
            {
                performaElement.PerformaID = reader.GetInt32(performaIDOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                performaElement.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                performaElement.LastUpdatedOn = new DateTime?(reader.GetDateTime(lastUpdatedOnOrdinal));
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                performaElement.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int printWorkSheetOrdinal = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(printWorkSheetOrdinal))
            {
                performaElement.PrintWorkSheet = new bool?(reader.GetBoolean(printWorkSheetOrdinal));
            }
            int reportedOrdinal = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(reportedOrdinal))
            {
                performaElement.Reported = reader.GetBoolean(reportedOrdinal);
            }
            int reportOrderOrdinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(reportOrderOrdinal))
            {
                performaElement.ReportOrder = new int?(reader.GetInt32(reportOrderOrdinal));
            }
            // ResultIncrement, like DetectionLimit and WeightColumn, is read as text rather than
            // as a number.
            int resultIncrementOrdinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(resultIncrementOrdinal))
            {
                performaElement.ResultIncrement = reader.GetString(resultIncrementOrdinal);
            }
            // SignificantFigure must be an integer column; GetInt32 throws on a decimal or bigint
            // column rather than narrowing it.
            int significantFigureOrdinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(significantFigureOrdinal))
            {
                performaElement.SignificantFigure = new int?(reader.GetInt32(significantFigureOrdinal));
            }
            int unitIDOrdinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDOrdinal))
            {
                performaElement.UnitID = reader.GetInt32(unitIDOrdinal);
            }
            int weightColumnOrdinal = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(weightColumnOrdinal))
            {
                performaElement.WeightColumn = reader.GetString(weightColumnOrdinal);
            }
            // The entity is returned even if every column was NULL, so the caller gets an object
            // whose properties all keep their initial values rather than a null reference.
            return performaElement;
        }
    }
}
