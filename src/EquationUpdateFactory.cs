/*
 * Builds the command that runs the UpdateEquation stored procedure from an Equation, and maps that
 * procedure's parameter names back to Equation property names. EquationRepository.Save passes an
 * instance of this class both as the update factory and, when it catches a SqlException, as the
 * mapper that names the property a validation error refers to. The parameter names here and the
 * case labels in the mapper must therefore stay in step, including spelling and case.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Holds no state, so each call builds a fresh command from its arguments alone.
  /// </summary>
  internal class EquationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Equation>
  {
    #region OOAD Methods

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="EquationUpdateFactory "/> class.
    /// </summary>
    public EquationUpdateFactory ()
    {
    }
    #endregion
    #region PublicMethods

    /// <summary>
    /// Constructs the update command.
    /// </summary>
    /// <param name="db">The database.</param>
    /// <param name="equation">The equation.</param>
    /// <returns></returns>
    public DbCommand ConstructUpdateCommand(Database db, Equation equation)
    {
      DbCommand dbCommand = db.GetStoredProcCommand("UpdateEquation");
      
      
      // Each nullable or reference property still gets a parameter when it has no value, through
      // the overload without a value. The parameter list is therefore the same in every case; only
      // the values differ.
      if (!equation.Active.HasValue)
      {
          db.AddInParameter(dbCommand, "active", DbType.Boolean);
      }
      else
      {
          db.AddInParameter(dbCommand, "active", DbType.Boolean, equation.Active);
      }
      
      if (equation.CreatedBy == null)
      {
          db.AddInParameter(dbCommand, "createdBy", DbType.String);
      }
      else
      {
          db.AddInParameter(dbCommand, "createdBy", DbType.String, equation.CreatedBy);
      }
      
      if (!equation.CreatedOn.HasValue)
      {
          db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
      }
      else
      {
          db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, equation.CreatedOn);
      }
      // ElementID, EquationID, EquationTypeID and LocationID are passed straight through, with no
      // branch for a missing value.
      db.AddInParameter(dbCommand, "elementID", DbType.Int32, equation.ElementID);
      
      if (equation.EquationDescription == null)
      {
          db.AddInParameter(dbCommand, "equationDescription", DbType.String);
      }
      else
      {
          db.AddInParameter(dbCommand, "equationDescription", DbType.String, equation.EquationDescription);
      }
      
      if (equation.EquationData == null)
      {
          // The procedure parameter is named equation while the property is EquationData; the
          // mapper below translates it back the same way.
          db.AddInParameter(dbCommand, "equation", DbType.String);
      }
      else
      {
          db.AddInParameter(dbCommand, "equation", DbType.String, equation.EquationData);
      }
      
      db.AddInParameter(dbCommand, "equationID", DbType.Int32, equation.EquationID);
      
      if (equation.EquationPrefix == null)
      {
          db.AddInParameter(dbCommand, "equationPrefix", DbType.String);
      }
      else
      {
          db.AddInParameter(dbCommand, "equationPrefix", DbType.String, equation.EquationPrefix);
      }
      
      // This is the only parameter name here that starts with a capital letter, and the mapper's
      // case label matches it exactly. The switch comparison is case-sensitive, so changing one
      // without the other breaks error mapping.
      db.AddInParameter(dbCommand, "EquationTypeID", DbType.Int32, equation.EquationTypeID);
      
      if (!equation.Flags.HasValue)
      {
          db.AddInParameter(dbCommand, "flags", DbType.Int32);
      }
      else
      {
          db.AddInParameter(dbCommand, "flags", DbType.Int32, equation.Flags);
      }
      
      if (equation.LastUpdatedBy == null)
      {
          db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
      }
      else
      {
          db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, equation.LastUpdatedBy);
      }
      
      if (!equation.LastUpdatedOn.HasValue)
      {
          db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
      }
      else
      {
          db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, equation.LastUpdatedOn);
      }
      db.AddInParameter(dbCommand, "locationID", DbType.Int32, equation.LocationID);


      return dbCommand;
    }

    /// <summary>
    /// Maps the name of the db parameter to business entity property.
    /// </summary>
    /// <param name="dbParameter">The db parameter.</param>
    /// <returns></returns>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Receives the text before the first colon of a user-raised SQL validation message. For
      // example, equation maps to EquationData and flags maps to Flags.
      switch (dbParameter)
      {
        case "active":
          return "Active";
        case "createdBy":
          return "CreatedBy";
        case "createdOn":
          return "CreatedOn";
        case "elementID":
          return "ElementID";
        case "equationDescription":
          return "EquationDescription";
        case "equationID":
          return "EquationID";
        case "equationPrefix":
          return "EquationPrefix";
        case "flags":
          return "Flags";
        case "lastUpdatedBy":
          return "LastUpdatedBy";
        case "lastUpdatedOn":
          return "LastUpdatedOn";
        case "locationID":
          return "LocationID";
        case "equation":
          return "EquationData";
        case "EquationTypeID":
          return "EquationTypeID";
        // Any name that is not listed, including a differently cased one, throws an
        // ArgumentException whose message is the unmatched name.
        default:
          throw new ArgumentException((dbParameter));
      }
    }
    #endregion
    #endregion
  }
}
