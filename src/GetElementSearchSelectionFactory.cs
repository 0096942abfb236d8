/*
 * Builds the command for the GetElementSearch stored procedure from a GetElementSearchIdentity,
 * sending every filter plus the paging and sorting values as input parameters. It also maps
 * procedure parameter names back to Element property names for error reporting. Nullable filters
 * are passed as they are, with no separate branch for a missing value as the equation update
 * factory has.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{

  /// <summary>
  /// Stateless; the identity passed to ConstructSelectCommand carries all per-search input.
  /// </summary>
  internal sealed class GetElementSearchSelectionFactory : ISelectionFactory<GetElementSearchIdentity>, IDbToBusinessEntityNameMapper
  {
    #region OOAD Methods

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="GetElementSearchSelectionFactory "/> class.
    /// </summary>
    public GetElementSearchSelectionFactory ()
    {
    }
    #endregion

    #region PublicMethods


    /// <summary>
    /// Constructs the select command.
    /// </summary>
    /// <param name="db">The database.</param>
    /// <param name="element">The element.</param>
    /// <returns></returns>
    public DbCommand ConstructSelectCommand(Database db, GetElementSearchIdentity  element)
    {
      DbCommand command = db.GetStoredProcCommand("GetElementSearch");
      
      // Fourteen parameters in all, each taken directly from the identity property with the same
      // meaning; a null property is handed to AddInParameter as null.
      db.AddInParameter(command, "active", DbType.Boolean, element.Active);
      db.AddInParameter(command, "locationID", DbType.Int32, element.LocationID);
      // Flags and FlagsOperator are declared with DbType.String and use capitalised names; the
      // mapper has case labels for exactly these spellings.
      db.AddInParameter(command, "Flags", DbType.String, element.Flags);
      db.AddInParameter(command, "FlagsOperator",DbType.String, element.FlagsOperator);
      db.AddInParameter(command, "elementName", DbType.String, element.ElementName);
      db.AddInParameter(command, "elementSymbol", DbType.String, element.ElementSymbol);
      db.AddInParameter(command,"analysisCode", DbType.String, element.AnalysisCode);
      db.AddInParameter(command,"digestCode", DbType.String, element.DigestCode);
      db.AddInParameter(command, "detectionLimit", DbType.String, element.DetectionLimit);
      db.AddInParameter(command, "elementID", DbType.Int32, element.ElementID);
      // Int16 matches the short? DivisionID on the identity and the GetInt16 read in
      // GetElementSearchFactory.
      db.AddInParameter(command, "divisionID", DbType.Int16, element.DivisionID);

      // currentPage, pageSize and sortBy are passed without any check here, so a null or
      // out-of-range page is left for the procedure to handle.
      db.AddInParameter(command, "currentPage", DbType.Int32, element.CurrentPage);
      db.AddInParameter(command, "pageSize", DbType.Int32, element.PageSize);
      db.AddInParameter(command, "sortBy", DbType.String, element.SortBy);

      return command;
    }

    /// <summary>
    /// Maps the name of the db parameter to business entity property.
    /// </summary>
    /// <param name="dbParameter">The db parameter.</param>
    /// <returns></returns>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Covers every parameter this command sends, plus names it never sends, such as
      // lastUpdatedBy, createdOn and weightColumn.
      switch (dbParameter)
      {
        case "active":
          return "Active";
        case "elementID":
          return "ElementID";
        case "Flags":
          return "Flags";
        case "FlagsOperator":
          return "FlagsOperator";
        case "elementName":
          return "ElementName";
        case "elementSymbol":
          return "ElementSymbol";
        case "analysisCode":
          return "AnalysisCode";
        case "digestCode":
          return "DigestCode";
        case "locationID":
          return "LocationID";
        case "detectionLimit":
          return "DetectionLimit";
        case "lastUpdatedBy":
          return "LastUpdatedBy";
        case "lastUpdatedOn":
          return "LastUpdatedOn";
        case "createdBy":
          return "CreatedBy";
        case "createdOn":
          return "CreatedOn";
        case "allowNegatives":
          return "AllowNegatives";
        case "equationID":
          return "EquationID";
        // Both flags and Flags map to Flags, because string switch labels are case-sensitive and
        // each spelling needs its own case.
        case "flags":
          return "Flags";
        case "printWorkSheet":
          return "PrintWorkSheet";
        case "reported":
          return "Reported";
        case "resultIncrement":
          return "ResultIncrement";
        case "reportedName":
          return "ReportedName";
        case "reportOrder":
          return "ReportOrder";
        case "significantFigure":
          return "SignificantFigure";
        case "unitID":
          return "UnitID";
        case "weightColumn":
          return "WeightColumn";
        case "divisionID":
          return "DivisionID";
        default:
          // Unlike the equation mappers, the message comes from the InvalidParameterName resource
          // formatted with the current culture. The unmatched name is passed as the exception's
          // parameter name, not as its message.
          throw new ArgumentException(
               (string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName)),
               dbParameter);
      }
    }
    #endregion
    #endregion
  }
}
