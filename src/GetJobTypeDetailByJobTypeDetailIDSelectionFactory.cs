using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Creates the SELECT command to retrieve a <see cref="JobTypeDetail"/> business entity from the database.
  /// </summary>
  internal sealed class GetJobTypeDetailByJobTypeDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
  {

    public GetJobTypeDetailByJobTypeDetailIDSelectionFactory()

    {

    }

    /// <summary>
    /// The parameter name JobTypeDetailID must match the stored procedure and the mapper case
    /// below.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, int JobTypeDetailID)
    {
      // Fetches a single JobTypeDetail by its key.
      DbCommand dbCommand = db.GetStoredProcCommand("GetJobTypeDetailByJobTypeDetailID");
      db.AddInParameter(dbCommand, "JobTypeDetailID", DbType.Int32, JobTypeDetailID);
      return dbCommand;
    }

    /// <summary>
    /// Helper to map the name of a database parameter to the name of a business entity property.
    /// </summary>
    /// <param name="dbParameter">The name of a database parameter to map to a business entity property.</param>
    /// <returns>The business entity property name corresponding to the <paramref name="dbParameter"/>.</returns>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)

    {
      switch (dbParameter)
      {
        // Mapped to a property of the same name.
        case "JobTypeDetailID": return "JobTypeDetailID";
        default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }

    }

  }
}
