using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Builds the GetEquationByEquationID command for a single ID.
  /// </summary>
  internal sealed class GetEquationByEquationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
  {
    #region OOAD Methods

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="GetEquationByEquationIDSelectionFactory "/> class.
    /// </summary>
    public GetEquationByEquationIDSelectionFactory ()
    {
    }
    #endregion

    #region PublicMethods


    /// <summary>
    /// Constructs the select command.
    /// </summary>
    /// <param name="db">The database.</param>
    /// <param name="equationID">The equation identifier.</param>
    /// <returns></returns>
    public DbCommand ConstructSelectCommand(Database db, int equationID)
    {
      DbCommand command = db.GetStoredProcCommand("GetEquationByEquationID");
      
      db.AddInParameter(command, "equationID", DbType.Int32, equationID);
      
      return command;
    }

    /// <summary>
    /// Maps the name of the db parameter to business entity property.
    /// </summary>
    /// <param name="dbParameter">The db parameter.</param>
    /// <returns></returns>
    /// <exception cref="ArgumentException"></exception>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      if (dbParameter == "equationID")
      {
        // Returns "equationID" unchanged, not the entity property name EquationID.
        return "equationID";
      }
      else
      {
        throw new ArgumentException((dbParameter));
      }
    }
    #endregion
    #endregion
  }
}
