using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// GetAllFromEquation takes no parameters, so the NullableIdentity argument is ignored.
  /// </summary>
  internal sealed class GetAllFromEquationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
  {
    #region OOAD Methods

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="GetAllFromEquationSelectionFactory "/> class.
    /// </summary>
    public GetAllFromEquationSelectionFactory ()
    {
    }
    #endregion

    #region PublicMethods


    /// <summary>
    /// Constructs the select command.
    /// </summary>
    /// <param name="db">The database.</param>
    /// <param name="nullableIdentity">The nullable identity.</param>
    /// <returns></returns>
    public DbCommand ConstructSelectCommand(Database db, NullableIdentity  nullableIdentity)
    {
      return db.GetStoredProcCommand("GetAllFromEquation");
    }

    /// <summary>
    /// Maps the name of the db parameter to business entity property.
    /// </summary>
    /// <param name="dbParameter">The db parameter.</param>
    /// <returns></returns>
    /// <exception cref="ArgumentException">
    /// </exception>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // There are no parameters to map, so every name throws, including any from a validation
      // error.
      throw new ArgumentException((dbParameter));
    }
    #endregion
    #endregion
  }
}
