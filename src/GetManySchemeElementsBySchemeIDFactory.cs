/*
 * Maps one row of a scheme-element result set onto a new SchemeElement, reading each column by
 * name and leaving a property untouched when its column is null. Because lookup is by name, column
 * order in the result set does not matter, but GetOrdinal throws on any missing name. The query
 * must therefore return every column read here, including SchemeName and Equation, which
 * ProcessManySchemeElementXMLFactory does not read; that factory's ActionRequired column is not
 * read here. Each getter fixes the column type expected: text, 32-bit or 64-bit integers,
 * booleans, decimals or date-times. The caller advances the reader, and this method reads only the
 * current row.
 */
using System;
using System.Data;
using Common = BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetManySchemeElementsBySchemeIDFactory : IDomainObjectFactory<Common.SchemeElement>
    {
        public Common.SchemeElement Construct(IDataReader reader)
        {
            // The object is created before any column is read, so the property for a null column
            // keeps whatever value construction gave it.
            var domainObject = new Common.SchemeElement();

            // Active, AllowNegatives, PrintWorkSheet and Reported are read with GetBoolean, which
            // expects a boolean-typed column rather than an integer code.
            int active = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(active))
                domainObject.Active = reader.GetBoolean(active);

            int allowNegatives = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(allowNegatives))
                domainObject.AllowNegatives = reader.GetBoolean(allowNegatives);

            int analysisCode = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(analysisCode))
                domainObject.AnalysisCode = reader.GetString(analysisCode);

            int createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdBy))
                domainObject.CreatedBy = reader.GetString(createdBy);

            int createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
                domainObject.CreatedOn = reader.GetDateTime(createdOn);

            // DetectionLimit is read as text, not as a number. Nothing here parses or range-checks
            // it, so the column's string is copied as is.
            int detectionLimit = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(detectionLimit))
                domainObject.DetectionLimit = reader.GetString(detectionLimit);

            int digestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(digestCode))
                domainObject.DigestCode = reader.GetString(digestCode);

            int elementId = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(elementId))
                domainObject.ElementID = reader.GetInt32(elementId);

            int elementName = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(elementName))
                domainObject.ElementName = reader.GetString(elementName);

            int elementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbol))
                domainObject.ElementSymbol = reader.GetString(elementSymbol);

            int equationId = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(equationId))
                domainObject.EquationID = reader.GetInt32(equationId);

            // Flags and SecondFlags are read with GetInt64, so both columns are expected as 64-bit
            // integers and the properties take the full 64-bit value.
            int flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flags))
                domainObject.Flags = reader.GetInt64(flags);

            int secondFlags = reader.GetOrdinal("SecondFlags");
            if (!reader.IsDBNull(secondFlags))
                domainObject.SecondFlags = reader.GetInt64(secondFlags);

            int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedBy))
                domainObject.LastUpdatedBy = reader.GetString(lastUpdatedBy);

            // LastUpdatedBy and LastUpdatedOn are copied independently, so one can be set while
            // the other stays unset if only one column is null.
            int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOn))
                domainObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);

            int locationId = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationId))
                domainObject.LocationID = reader.GetInt32(locationId);

            int printWorkSheet = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(printWorkSheet))
                domainObject.PrintWorkSheet = reader.GetBoolean(printWorkSheet);
            
            // The unindented assignment below is still the body of this if, so Reported is skipped
            // when its column is null, just like the other fields.
            int reported = reader.GetOrdinal("Reported");
            if(!reader.IsDBNull(reported))
            domainObject.Reported = reader.GetBoolean(reported);

            int reportOrder = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(reportOrder))
                domainObject.ReportOrder = reader.GetInt32(reportOrder);

            // ResultIncrement is kept as text with no conversion, as are MinDL and MaxDL further
            // down.
            int resultIncrement = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(resultIncrement))
                domainObject.ResultIncrement = reader.GetString(resultIncrement);

            int schemeElementId = reader.GetOrdinal("SchemeElementID");
            if (!reader.IsDBNull(schemeElementId))
                domainObject.SchemeElementID = reader.GetInt32(schemeElementId);

            int schemeId = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeId))
                domainObject.SchemeID = reader.GetInt32(schemeId);

            int significantFigure = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(significantFigure))
                domainObject.SignificantFigure = reader.GetInt32(significantFigure);

            int unitId = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitId))
                domainObject.UnitID = reader.GetInt32(unitId);

            int weightColumn = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(weightColumn))
                domainObject.WeightColumn = reader.GetString(weightColumn);

            // MinDL and MaxDL are separate from MinDLDisplay and MaxDLDisplay. Each pair is copied
            // from its own columns, and neither value is derived from the other.
            int minDl = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(minDl))
                domainObject.MinDL = reader.GetString(minDl);

            int maxDl = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(maxDl))
                domainObject.MaxDL = reader.GetString(maxDl);

            int reportedName = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(reportedName))
                domainObject.ReportedName = reader.GetString(reportedName);

            // SchemeName and Equation are read only by this factory; the Construct in
            // ProcessManySchemeElementXMLFactory never sets them.
            int schemeName = reader.GetOrdinal("SchemeName");
            if (!reader.IsDBNull(schemeName))
                domainObject.SchemeName = reader.GetString(schemeName);

            int equation = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(equation))
                domainObject.Equation = reader.GetString(equation);

            // CatchWeight, MinCatchWeight and MaxCatchWeight use GetDecimal to keep exact decimal
            // values. Each is copied independently, so the relation between minimum and maximum is
            // whatever the database returns.
            int catchWeight = reader.GetOrdinal("CatchWeight");
            if (!reader.IsDBNull(catchWeight))
                domainObject.CatchWeight = reader.GetDecimal(catchWeight);

            // REquation, TriggerEquation and EquationText are copied as plain strings, and nothing
            // here evaluates or validates them.
            int requation = reader.GetOrdinal("REquation");
            if (!reader.IsDBNull(requation))
                domainObject.REquation = reader.GetString(requation);

            int triggerType = reader.GetOrdinal("TriggerType");
            if (!reader.IsDBNull(triggerType))
                domainObject.TriggerType = reader.GetString(triggerType);

            int targetElement = reader.GetOrdinal("TargetElement");
            if (!reader.IsDBNull(targetElement))
                domainObject.TargetElement = reader.GetString(targetElement);

            int triggerEquation = reader.GetOrdinal("TriggerEquation");
            if (!reader.IsDBNull(triggerEquation))
                domainObject.TriggerEquation = reader.GetString(triggerEquation);

            int minCatchWeightt = reader.GetOrdinal("MinCatchWeight");
            if (!reader.IsDBNull(minCatchWeightt))
                domainObject.MinCatchWeight = reader.GetDecimal(minCatchWeightt);

            int maxCatchWeight = reader.GetOrdinal("MaxCatchWeight");
            if (!reader.IsDBNull(maxCatchWeight))
                domainObject.MaxCatchWeight = reader.GetDecimal(maxCatchWeight);

            // The local named EquationText holds the column index, not the text; the next line
            // reads the text into the property.
            int EquationText = reader.GetOrdinal("EquationText");
            if (!reader.IsDBNull(EquationText))
                domainObject.EquationText = reader.GetString(EquationText);

            int schemeNo = reader.GetOrdinal("SchemeNo");
            if (!reader.IsDBNull(schemeNo))
                domainObject.SchemeNo = reader.GetInt32(schemeNo);

            // A null ReferencedSchemeElementID column leaves the property unset, and the
            // referenced element itself is not loaded here.
            int referencedSchemeElementID = reader.GetOrdinal("ReferencedSchemeElementID");
            if (!reader.IsDBNull(referencedSchemeElementID))
                domainObject.ReferencedSchemeElementID = reader.GetInt32(referencedSchemeElementID);
            
            int displayFormat = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(displayFormat))
                domainObject.DisplayFormat = reader.GetString(displayFormat);  

            // ReportedUnitID is read separately from UnitID, and the two are not reconciled here.
            int reportedUnitID = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(reportedUnitID))
                domainObject.ReportedUnitID = reader.GetInt32(reportedUnitID);

            int reportedFormat = reader.GetOrdinal("ReportedFormat");
            if (!reader.IsDBNull(reportedFormat))
                domainObject.ReportedFormat = reader.GetString(reportedFormat); 
            
            int minDLDisplay = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(minDLDisplay))
                domainObject.MinDLDisplay = reader.GetString(minDLDisplay);

            int maxDLDisplay = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(maxDLDisplay))
                domainObject.MaxDLDisplay = reader.GetString(maxDLDisplay);

            int listTypeName = reader.GetOrdinal("ListTypeName");
            if (!reader.IsDBNull(listTypeName))
                domainObject.ListTypeName = reader.GetString(listTypeName);

            // DefaultValue is read as a string, whatever kind of value it represents.
            int defaultValue = reader.GetOrdinal("DefaultValue");
            if (!reader.IsDBNull(defaultValue))
                domainObject.DefaultValue = reader.GetString(defaultValue);

            // Each call returns a new object. The reader stays on the same row, so the caller's
            // loop decides when to move on.
            return domainObject;
        }
    }
}
