/*
 * Turns the current row of an IDataReader into a new SchemeElement by copying each named column
 * into the property of the same name. The column names, getter types and NULL handling match the
 * analysis-code lookup factory above column for column, so a change to the SchemeElement result
 * shape has to be repeated in each of these factories. Each column is located by name, checked for
 * NULL and read with a getter of its expected type; a NULL leaves the property as the new entity
 * has it. The reader must already be on a row and is left there.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory class to construct SchemeElement objects.  This class should not be inherited.
    /// </summary>
    internal sealed class GetSchemeElementBySchemeElementIDFactory : IDomainObjectFactory<SchemeElement>
    {
        #region IDomainObjectFactory<SchemeElement> Members

        /// <summary>
        /// Constructs and populates a new SchemeElement business entity from an information contained in a data reader.
        /// </summary>
        public SchemeElement Construct(IDataReader reader)
        {
            // Each call allocates its own SchemeElement, so nothing is shared between rows read
            // through this factory.
            SchemeElement obj = new SchemeElement();

            // The lookup is by name, which makes column order irrelevant; a missing name throws
            // IndexOutOfRangeException, and the partly filled entity is never returned.
            int iActive = reader.GetOrdinal("Active");
            // This guard protects the typed read below; without it a NULL Active column would
            // throw instead of leaving Active untouched.
            if (!reader.IsDBNull(iActive))
            {
                obj.Active = reader.GetBoolean(iActive);
            }
            int iAllowNegatives = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(iAllowNegatives))
            {
                obj.AllowNegatives = reader.GetBoolean(iAllowNegatives);
            }
            int iElementID = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(iElementID))
            {
                obj.ElementID = reader.GetInt32(iElementID);
            }
            // LastUpdatedOn and CreatedOn come back as DateTime values exactly as the database
            // stored them.
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                obj.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                obj.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            int iAnalysisCode = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(iAnalysisCode))
            {
                obj.AnalysisCode = reader.GetString(iAnalysisCode);
            }
            int iLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(iLocationID))
            {
                obj.LocationID = reader.GetInt32(iLocationID);
            }
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                obj.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            // CreatedBy and LastUpdatedBy are free text; no format or length is checked.
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                obj.CreatedBy = reader.GetString(iCreatedBy);
            }
            // DetectionLimit is a string, not a number: a stored '0.01' reaches the entity
            // character for character.
            int iDetectionLimit = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(iDetectionLimit))
            {
                obj.DetectionLimit = reader.GetString(iDetectionLimit);
            }
            int iDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(iDigestCode))
            {
                obj.DigestCode = reader.GetString(iDigestCode);
            }
            int iElementName = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(iElementName))
            {
                obj.ElementName = reader.GetString(iElementName);
            }
            int iElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(iElementSymbol))
            {
                obj.ElementSymbol = reader.GetString(iElementSymbol);
            }
            // SchemeElementID, SchemeID, ElementID and LocationID are all read as Int32; a NULL in
            // any of them leaves the property as initialised and raises no error.
            int iSchemeElementID = reader.GetOrdinal("SchemeElementID");
            if (!reader.IsDBNull(iSchemeElementID))
            {
                obj.SchemeElementID = reader.GetInt32(iSchemeElementID);
            }
            int iSchemeID = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(iSchemeID))
            {
                obj.SchemeID = reader.GetInt32(iSchemeID);
            }
            int iResultIncrement = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(iResultIncrement))
            {
                obj.ResultIncrement = reader.GetString(iResultIncrement);
            }
            int iWeightColumn = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(iWeightColumn))
            {
                obj.WeightColumn = reader.GetString(iWeightColumn);
            }
            int iEquationID = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(iEquationID))
            {
                obj.EquationID = reader.GetInt32(iEquationID);
            }
            // Flags is read as a 64-bit integer and kept whole; individual bits are not examined
            // here.
            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                obj.Flags = reader.GetInt64(iFlags);
            }
            int iSecondFlags = reader.GetOrdinal("SecondFlags");
            if (!reader.IsDBNull(iSecondFlags))
            {
                obj.SecondFlags = reader.GetInt64(iSecondFlags);
            }
            int iReportOrder = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(iReportOrder))
            {
                obj.ReportOrder = reader.GetInt32(iReportOrder);
            }
            // No bounds are applied to SignificantFigure or ReportOrder; a stored -1 arrives as
            // -1.
            int iSignificantFigure = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(iSignificantFigure))
            {
                obj.SignificantFigure = reader.GetInt32(iSignificantFigure);
            }
            int iUnitID = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(iUnitID))
            {
                obj.UnitID = reader.GetInt32(iUnitID);
            }
            int iPrintWorkSheet = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(iPrintWorkSheet))
            {
                obj.PrintWorkSheet = reader.GetBoolean(iPrintWorkSheet);
            }
            // A NULL Reported or PrintWorkSheet is not treated as false; the property simply keeps
            // its starting value.
            int iReported = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(iReported))
            {
                obj.Reported = reader.GetBoolean(iReported);
            }
            int iMinDL = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(iMinDL))
            {
                obj.MinDL = reader.GetString(iMinDL);
            }
            int iMaxDL = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(iMaxDL))
            {
                obj.MaxDL = reader.GetString(iMaxDL);
            }
            int iReportedName = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(iReportedName))
            {
                obj.ReportedName = reader.GetString(iReportedName);
            }
            // GetDecimal keeps CatchWeight in decimal form, so a stored 0.1 stays exactly 0.1
            // rather than becoming a binary approximation.
            int iCatchWeight = reader.GetOrdinal("CatchWeight");
            if (!reader.IsDBNull(iCatchWeight))
            {
                obj.CatchWeight = reader.GetDecimal(iCatchWeight);
            }
            int iREquation = reader.GetOrdinal("REquation");
            if (!reader.IsDBNull(iREquation))
            {
                obj.REquation = reader.GetString(iREquation);
            }
            // TriggerType, TargetElement and TriggerEquation are copied as plain strings; no
            // trigger logic runs while the row is read.
            int iTriggerType = reader.GetOrdinal("TriggerType");
            if (!reader.IsDBNull(iTriggerType))
            {
                obj.TriggerType = reader.GetString(iTriggerType);
            }
            int iTargetElement = reader.GetOrdinal("TargetElement");
            if (!reader.IsDBNull(iTargetElement))
            {
                obj.TargetElement = reader.GetString(iTargetElement);
            }
            int iTriggerEquation = reader.GetOrdinal("TriggerEquation");
            if (!reader.IsDBNull(iTriggerEquation))
            {
                obj.TriggerEquation = reader.GetString(iTriggerEquation);
            }
            // MinCatchWeight and MaxCatchWeight are read independently of each other and of
            // CatchWeight; no ordering between them is checked.
            int iMinCatchWeight = reader.GetOrdinal("MinCatchWeight");
            if (!reader.IsDBNull(iMinCatchWeight))
            {
                obj.MinCatchWeight = reader.GetDecimal(iMinCatchWeight);
            }
            int iMaxCatchWeight = reader.GetOrdinal("MaxCatchWeight");
            if (!reader.IsDBNull(iMaxCatchWeight))
            {
                obj.MaxCatchWeight = reader.GetDecimal(iMaxCatchWeight);
            }
            int iEquationText = reader.GetOrdinal("EquationText");
            if (!reader.IsDBNull(iEquationText))
            {
                obj.EquationText = reader.GetString(iEquationText);
            }
            // SchemeNo is a separate integer column from SchemeID; both are copied, and neither is
            // derived from the other.
            int iSchemeNo = reader.GetOrdinal("SchemeNo");
            if (!reader.IsDBNull(iSchemeNo))
            {
                obj.SchemeNo = reader.GetInt32(iSchemeNo);
            }
            // Only the integer key of the referenced scheme element is copied; that element is not
            // loaded.
            int iReferencedSchemeElementID = reader.GetOrdinal("ReferencedSchemeElementID");
            if (!reader.IsDBNull(iReferencedSchemeElementID))
            {
                obj.ReferencedSchemeElementID = reader.GetInt32(iReferencedSchemeElementID);
            }
            int iDisplayFormat = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(iDisplayFormat))
            {
                obj.DisplayFormat = reader.GetString(iDisplayFormat);
            }
            int iReportedUnitID = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(iReportedUnitID))
            {
                obj.ReportedUnitID = reader.GetInt32(iReportedUnitID);
            }
            // ReportedFormat and DisplayFormat are stored format strings; they are not applied to
            // any value here.
            int iReportedFormat = reader.GetOrdinal("ReportedFormat");
            if (!reader.IsDBNull(iReportedFormat))
            {
                obj.ReportedFormat = reader.GetString(iReportedFormat);
            }
            int iMinDLDisplay = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(iMinDLDisplay))
            {
                obj.MinDLDisplay = reader.GetString(iMinDLDisplay);
            }
            int iMaxDLDisplay = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(iMaxDLDisplay))
            {
                obj.MaxDLDisplay = reader.GetString(iMaxDLDisplay);
            }
            int iListTypeName = reader.GetOrdinal("ListTypeName");
            if (!reader.IsDBNull(iListTypeName))
            {
                obj.ListTypeName = reader.GetString(iListTypeName);
            }
            // DefaultValue is the last column read; a new column needs another block of
            // GetOrdinal, IsDBNull and typed getter like this one, here and in the two other
            // SchemeElement factories.
            int iDefaultValue = reader.GetOrdinal("DefaultValue");
            if (!reader.IsDBNull(iDefaultValue))
            {
                obj.DefaultValue = reader.GetString(iDefaultValue);
            }
            // The reader is left on the row just read; advancing and disposing it remain the
            // caller's job.
            return obj;

        }

        #endregion
    }
}
