using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Builds the DeleteEquation command for one equation ID and maps the only parameter it sends.
  /// </summary>
  internal sealed class EquationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
  {
    #region OOAD Methods

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="EquationDeleteFactory "/> class.
    /// </summary>
    public EquationDeleteFactory ()
    {
    }
    #endregion

    #region PublicMethods

    /// <summary>
    /// Constructs the delete command.
    /// </summary>
    /// <param name="db">The database.</param>
    /// <param name="equationID">The equation identifier.</param>
    /// <returns></returns>
    public DbCommand ConstructDeleteCommand(Database db, int equationID)
    {
      DbCommand command = db.GetStoredProcCommand("DeleteEquation");
      
      db.AddInParameter(command, "equationID", DbType.Int32, equationID);
      
      return command;
    }

    /// <summary>
    /// Maps the name of the db parameter to business entity property.
    /// </summary>
    /// <param name="dbParameter">The db parameter.</param>
    /// <returns></returns>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Returns the parameter name unchanged, in lower camel case, not the EquationID property
      // name used by the update mapper.
      if (dbParameter == "equationID")
      {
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
