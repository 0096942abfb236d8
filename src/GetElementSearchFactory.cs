/*
 * Turns the current row of an element result set into an Element, reading each column by name and
 * copying it only when it is not DBNull. The result set it is given must contain every column
 * named here, including RCount alongside the element's own fields, or GetOrdinal throws. Adding a
 * column here therefore needs the procedure that produces the rows to return it as well.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Stateless; Construct depends only on the reader it is handed.
  /// </summary>
  internal class GetElementSearchFactory: IDomainObjectFactory<Element>
  {
    #region OOAD Methods

    #region public Methods

    /// <summary>
    /// Constructs the specified reader.
    /// </summary>
    /// <param name="reader">The reader.</param>
    /// <returns></returns>
    public Element Construct(IDataReader reader)
    {
      Element element = new Element();

      // RCount is read from the row like any other column and stored on the Element. Reading it
      // first has no effect, since lookup is by name.
      int rCountIndex = reader.GetOrdinal("RCount");
      if (!reader.IsDBNull(rCountIndex))
      {
        element.RCount = reader.GetInt32(rCountIndex);
      }

      int activeIndex = reader.GetOrdinal("Active");
      if (!reader.IsDBNull(activeIndex))
      {
        element.Active = reader.GetBoolean(activeIndex);
      }

      int locationIDIndex = reader.GetOrdinal("LocationID");
      if (!reader.IsDBNull(locationIDIndex))
      {
        element.LocationID = reader.GetInt32(locationIDIndex);
      }

      int elementNameIndex = reader.GetOrdinal("ElementName");
      if (!reader.IsDBNull(elementNameIndex))
      {
        element.ElementName = reader.GetString(elementNameIndex);
      }

      int elementSymbolIndex = reader.GetOrdinal("ElementSymbol");
      if (!reader.IsDBNull(elementSymbolIndex))
      {
        element.ElementSymbol = reader.GetString(elementSymbolIndex);
      }

      int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
      if (!reader.IsDBNull(lastUpdatedOnIndex))
      {
        // LastUpdatedOn and CreatedOn use GetDateTime, so those columns must hold date/time
        // values.
        element.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
      }

      int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
      if (!reader.IsDBNull(lastUpdatedByIndex))
      {
        element.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
      }

      int createdOnIndex = reader.GetOrdinal("CreatedOn");
      if (!reader.IsDBNull(createdOnIndex))
      {
        element.CreatedOn = reader.GetDateTime(createdOnIndex);
      }

      int createdByIndex = reader.GetOrdinal("CreatedBy");
      if (!reader.IsDBNull(createdByIndex))
      {
        element.CreatedBy = reader.GetString(createdByIndex);
      }

      int elementIDIndex = reader.GetOrdinal("ElementID");
      if (!reader.IsDBNull(elementIDIndex))
      {
        element.ElementID = reader.GetInt32(elementIDIndex);
      }

      int allowNegativesIndex = reader.GetOrdinal("AllowNegatives");
      if (!reader.IsDBNull(allowNegativesIndex))
      {
        element.AllowNegatives = reader.GetBoolean(allowNegativesIndex);
      }

      int analysisCodeIndex = reader.GetOrdinal("AnalysisCode");
      if (!reader.IsDBNull(analysisCodeIndex))
      {
        element.AnalysisCode = reader.GetString(analysisCodeIndex);
      }

      // DetectionLimit, ResultIncrement, WeightColumn, MinDL and MaxDL are read with GetString, so
      // their columns must be character typed. A numeric column here would make the getter throw
      // rather than convert.
      int detectionLimitIndex = reader.GetOrdinal("DetectionLimit");
      if (!reader.IsDBNull(detectionLimitIndex))
      {
        element.DetectionLimit = reader.GetString(detectionLimitIndex);
      }

      int digestCodeIndex = reader.GetOrdinal("DigestCode");
      if (!reader.IsDBNull(digestCodeIndex))
      {
        element.DigestCode = reader.GetString(digestCodeIndex);
      }

      int equationIDIndex = reader.GetOrdinal("EquationID");
      if (!reader.IsDBNull(equationIDIndex))
      {
        element.EquationID = reader.GetInt32(equationIDIndex);
      }

      int flagsIndex = reader.GetOrdinal("Flags");
      if (!reader.IsDBNull(flagsIndex))
      {
        element.Flags = reader.GetInt32(flagsIndex);
      }

      // PrintWorkSheet and Reported use GetBoolean, which expects a bit-typed column.
      int printWorkSheetIndex = reader.GetOrdinal("PrintWorkSheet");
      if (!reader.IsDBNull(printWorkSheetIndex))
      {
        element.PrintWorkSheet = reader.GetBoolean(printWorkSheetIndex);
      }

      int reportedIndex = reader.GetOrdinal("Reported");
      if (!reader.IsDBNull(reportedIndex))
      {
        element.Reported = reader.GetBoolean(reportedIndex);
      }

      int resultIncrementIndex = reader.GetOrdinal("ResultIncrement");
      if (!reader.IsDBNull(resultIncrementIndex))
      {
        element.ResultIncrement = reader.GetString(resultIncrementIndex);
      }

      int reportedNameIndex = reader.GetOrdinal("ReportedName");
      if (!reader.IsDBNull(reportedNameIndex))
      {
        element.ReportedName = reader.GetString(reportedNameIndex);
      }

      int reportOrderIndex = reader.GetOrdinal("ReportOrder");
      if (!reader.IsDBNull(reportOrderIndex))
      {
        element.ReportOrder = reader.GetInt32(reportOrderIndex);
      }

      int significantFigureIndex = reader.GetOrdinal("SignificantFigure");
      if (!reader.IsDBNull(significantFigureIndex))
      {
        element.SignificantFigure = reader.GetInt32(significantFigureIndex);
      }

      int unitIDIndex = reader.GetOrdinal("UnitID");
      if (!reader.IsDBNull(unitIDIndex))
      {
        element.UnitID = reader.GetInt32(unitIDIndex);
      }

      int weightColumnIndex = reader.GetOrdinal("WeightColumn");
      if (!reader.IsDBNull(weightColumnIndex))
      {
        element.WeightColumn = reader.GetString(weightColumnIndex);
      }

      // These two local names start with a capital letter, unlike the others. They only hold
      // ordinals and have no effect outside this method.
      int MinDLIndex = reader.GetOrdinal("MinDL");
      if (!reader.IsDBNull(MinDLIndex))
      {
        element.MinDL = reader.GetString(MinDLIndex);
      }

      int MaxDLIndex = reader.GetOrdinal("MaxDL");
      if (!reader.IsDBNull(MaxDLIndex))
      {
        element.MaxDL = reader.GetString(MaxDLIndex);
      }

      // DivisionID is read with GetInt16, so its column must be a 16-bit integer such as smallint;
      // an int column would throw. This matches the short DivisionID on GetElementSearchIdentity
      // and the Int16 parameter type in GetElementSearchSelectionFactory.
      int divisionIDIndex = reader.GetOrdinal("DivisionID");
      if (!reader.IsDBNull(divisionIDIndex))
      {
        element.DivisionID = reader.GetInt16(divisionIDIndex);
      }

      // Any column that was DBNull leaves its property untouched from the freshly constructed
      // Element.
      return element;
    }
    #endregion
    #endregion
  }
}
