/*
 * Turns the current row of an IDataReader into a new SchemeElement, one column at a time. For each
 * column the code looks up its position by name, skips it if the value is DBNull, and otherwise
 * copies it with the getter that matches the property's type. Construct never calls Read, so the
 * caller must already have moved the reader onto a row, and each named column must be present in
 * the result set.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using System;
    using System.Data;

    /// <summary>
    /// This class implements an IDomainObjectFactory able to create new SchemeElement instances
    /// starting from an IDataReader
    /// </summary>
    internal class GetAllFromSchemeElementFactory : IDomainObjectFactory<SchemeElement>
    {
        #region IDomainObjectFactory Member

        /// <summary>
        /// Contains the logic for creating BusinessEntity domain object instances starting from an IDataReader
        /// </summary>
        /// <param name="reader">The input IDataReader instance</param>
        /// <returns>The desired domain object instance</returns>
        public SchemeElement Construct(IDataReader reader)
        {
            // Starts from a fresh instance, so any column that is DBNull leaves its property at
            // whatever value a new SchemeElement already has.
            SchemeElement schemeElement = new SchemeElement();
            // GetOrdinal is looked up again on every call, so each row pays one name lookup per
            // column. A column name missing from the result set makes GetOrdinal throw instead of
            // being skipped.
            int ordinalActive = reader.GetOrdinal("Active");
            // The DBNull check must come before the typed read, because typed getters such as
            // GetBoolean throw on a null value instead of returning a default.
            if (!reader.IsDBNull(ordinalActive))
            {
                // Read as a boolean, so the column must come back as a bit-style value; an integer
                // column would fail the cast rather than be converted.
                schemeElement.Active = reader.GetBoolean(ordinalActive);
            };
            int ordinalAllowNegatives = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(ordinalAllowNegatives))
            {
                schemeElement.AllowNegatives = reader.GetBoolean(ordinalAllowNegatives);
            };
            int ordinalAnalysisCode = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinalAnalysisCode))
            {
                schemeElement.AnalysisCode = reader.GetString(ordinalAnalysisCode);
            };
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                schemeElement.CreatedBy = reader.GetString(ordinalCreatedBy);
            };
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                // Copied as a DateTime with no time zone handling, so the property holds exactly
                // what the database returned.
                schemeElement.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            };
            int ordinalDetectionLimit = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(ordinalDetectionLimit))
            {
                // DetectionLimit is read as text, not as a number, so any numeric use of it needs
                // parsing by whoever consumes the property.
                schemeElement.DetectionLimit = reader.GetString(ordinalDetectionLimit);
            };
            int ordinalDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinalDigestCode))
            {
                schemeElement.DigestCode = reader.GetString(ordinalDigestCode);
            };
            int ordinalElementID = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinalElementID))
            {
                // Integer identifiers use GetInt32, so the column must be a 32-bit integer; a
                // bigint column would fail here.
                schemeElement.ElementID = reader.GetInt32(ordinalElementID);
            };
            int ordinalElementName = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinalElementName))
            {
                schemeElement.ElementName = reader.GetString(ordinalElementName);
            };
            int ordinalElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinalElementSymbol))
            {
                schemeElement.ElementSymbol = reader.GetString(ordinalElementSymbol);
            };
            int ordinalEquationID = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinalEquationID))
            {
                schemeElement.EquationID = reader.GetInt32(ordinalEquationID);
            };
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                // Flags is read as a 64-bit integer, so the column must be bigint-sized for
                // GetInt64 to succeed.
                schemeElement.Flags = reader.GetInt64(ordinalFlags);
            };
            int ordinalSecondFlags = reader.GetOrdinal("SecondFlags");
            if (!reader.IsDBNull(ordinalSecondFlags))
            {
                // SecondFlags is a separate 64-bit value read the same way as Flags.
                schemeElement.SecondFlags = reader.GetInt64(ordinalSecondFlags);
            };
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                schemeElement.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            };
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                schemeElement.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            };
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                schemeElement.LocationID = reader.GetInt32(ordinalLocationID);
            };
            int ordinalPrintWorkSheet = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(ordinalPrintWorkSheet))
            {
                schemeElement.PrintWorkSheet = reader.GetBoolean(ordinalPrintWorkSheet);
            };
            int ordinalReported = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(ordinalReported))
            {
                schemeElement.Reported = reader.GetBoolean(ordinalReported);
            };
            int ordinalReportOrder = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinalReportOrder))
            {
                schemeElement.ReportOrder = reader.GetInt32(ordinalReportOrder);
            };
            int ordinalResultIncrement = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinalResultIncrement))
            {
                // ResultIncrement is kept as a string, like the detection limit columns, rather
                // than converted to a number.
                schemeElement.ResultIncrement = reader.GetString(ordinalResultIncrement);
            };
            int ordinalSchemeElementID = reader.GetOrdinal("SchemeElementID");
            if (!reader.IsDBNull(ordinalSchemeElementID))
            {
                schemeElement.SchemeElementID = reader.GetInt32(ordinalSchemeElementID);
            };
            int ordinalSchemeID = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ordinalSchemeID))
            {
                schemeElement.SchemeID = reader.GetInt32(ordinalSchemeID);
            };
            int ordinalSignificantFigure = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinalSignificantFigure))
            {
                schemeElement.SignificantFigure = reader.GetInt32(ordinalSignificantFigure);
            };
            int ordinalUnitID = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinalUnitID))
            {
                schemeElement.UnitID = reader.GetInt32(ordinalUnitID);
            };
            int ordinalWeightColumn = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(ordinalWeightColumn))
            {
                schemeElement.WeightColumn = reader.GetString(ordinalWeightColumn);
            };
            // MinDL and the MaxDL below are both strings, so comparing them as text gives lexical
            // order, not numeric order: "10" sorts before "9".
            int ordinalMinDL = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(ordinalMinDL))
            {
                schemeElement.MinDL = reader.GetString(ordinalMinDL);
            };
            int ordinalMaxDL = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(ordinalMaxDL))
            {
                schemeElement.MaxDL = reader.GetString(ordinalMaxDL);
            };
            int ordinalReportedName = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinalReportedName))
            {
                schemeElement.ReportedName = reader.GetString(ordinalReportedName);
            };
            int ordinalCatchWeight = reader.GetOrdinal("CatchWeight");
            if (!reader.IsDBNull(ordinalCatchWeight))
            {
                // The weight columns are read with GetDecimal, which keeps the exact scale the
                // database returns.
                schemeElement.CatchWeight = reader.GetDecimal(ordinalCatchWeight);
            };
            int ordinalREquation = reader.GetOrdinal("REquation");
            if (!reader.IsDBNull(ordinalREquation))
            {
                schemeElement.REquation = reader.GetString(ordinalREquation);
            };
            int ordinalTriggerType = reader.GetOrdinal("TriggerType");
            if (!reader.IsDBNull(ordinalTriggerType))
            {
                schemeElement.TriggerType = reader.GetString(ordinalTriggerType);
            };
            int ordinalTargetElement = reader.GetOrdinal("TargetElement");
            if (!reader.IsDBNull(ordinalTargetElement))
            {
                schemeElement.TargetElement = reader.GetString(ordinalTargetElement);
            };
            int ordinalTriggerEquation = reader.GetOrdinal("TriggerEquation");
            if (!reader.IsDBNull(ordinalTriggerEquation))
            {
                schemeElement.TriggerEquation = reader.GetString(ordinalTriggerEquation);
            };
            int ordinalMinCatchWeight = reader.GetOrdinal("MinCatchWeight");
            if (!reader.IsDBNull(ordinalMinCatchWeight))
            {
                // MinCatchWeight and MaxCatchWeight are copied independently; nothing here checks
                // that the minimum is not above the maximum.
                schemeElement.MinCatchWeight = reader.GetDecimal(ordinalMinCatchWeight);
            };
            int ordinalMaxCatchWeight = reader.GetOrdinal("MaxCatchWeight");
            if (!reader.IsDBNull(ordinalMaxCatchWeight))
            {
                schemeElement.MaxCatchWeight = reader.GetDecimal(ordinalMaxCatchWeight);
            };
            int ordinalEquationText = reader.GetOrdinal("EquationText");
            if (!reader.IsDBNull(ordinalEquationText))
            {
                schemeElement.EquationText = reader.GetString(ordinalEquationText);
            };
            int ordinalSchemeNo = reader.GetOrdinal("SchemeNo");
            if (!reader.IsDBNull(ordinalSchemeNo))
            {
                schemeElement.SchemeNo = reader.GetInt32(ordinalSchemeNo);
            };
            // Holds the ID of another scheme element row as a plain integer; no lookup of the
            // referenced row is done here.
            int ordinalReferencedSchemeElementID = reader.GetOrdinal("ReferencedSchemeElementID");
            if (!reader.IsDBNull(ordinalReferencedSchemeElementID))
            {
                schemeElement.ReferencedSchemeElementID = reader.GetInt32(ordinalReferencedSchemeElementID);
            };
            int ordinalDisplayFormat = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(ordinalDisplayFormat))
            {
                schemeElement.DisplayFormat = reader.GetString(ordinalDisplayFormat);
            };
            int ordinalReportedUnitID = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(ordinalReportedUnitID))
            {
                schemeElement.ReportedUnitID = reader.GetInt32(ordinalReportedUnitID);
            };
            int ordinalReportedFormat = reader.GetOrdinal("ReportedFormat");
            if (!reader.IsDBNull(ordinalReportedFormat))
            {
                schemeElement.ReportedFormat = reader.GetString(ordinalReportedFormat);
            };
            int ordinalMinDLDisplay = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(ordinalMinDLDisplay))
            {
                schemeElement.MinDLDisplay = reader.GetString(ordinalMinDLDisplay);
            };
            int ordinalMaxDLDisplay = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(ordinalMaxDLDisplay))
            {
                schemeElement.MaxDLDisplay = reader.GetString(ordinalMaxDLDisplay);
            };
            int ordinalListTypeName = reader.GetOrdinal("ListTypeName");
            if (!reader.IsDBNull(ordinalListTypeName))
            {
                schemeElement.ListTypeName = reader.GetString(ordinalListTypeName);
            };
            int ordinalDefaultValue = reader.GetOrdinal("DefaultValue");
            if (!reader.IsDBNull(ordinalDefaultValue))
            {
                schemeElement.DefaultValue = reader.GetString(ordinalDefaultValue);
            };
            // The object is returned even when every column was null, in which case it is just a
            // default SchemeElement.
            return schemeElement;
        }
        #endregion

    }
}
