using System;

using System.Data;

using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;


using System.Globalization;

using System.Runtime.Versioning;

using Microsoft.Practices.EnterpriseLibrary.Data;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command for the DeleteWorkType procedure. Its mapper knows only the key
    /// parameter.
    /// </summary>
    internal sealed class WorkTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        /// <summary>
        /// Construct a Data Transfer Object (in this case a DbCommand) to facilitate the calling
        /// of a stored procedure.
        /// </summary>
        /// <param name="db">A Database providing the abstraction for supported data sources.</param>
        /// <param name="WorkTypeID">WorkTypeID.</param>
        /// <returns>A DbCommand.</returns>
         public DbCommand ConstructDeleteCommand(Database db, int WorkTypeID)
        {
           DbCommand cmd = db.GetStoredProcCommand("DeleteWorkType");
        // The key is passed as a plain int, so a delete can never be issued with a null key.
        db.AddInParameter(cmd, "WorkTypeID", DbType.Int32, WorkTypeID);

            return cmd;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Any validation error raised for a name other than WorkTypeID becomes an
            // ArgumentException.
            switch (dbParameter)
            {
    case "WorkTypeID":
    return "WorkTypeID";

                default:
                   throw new ArgumentException( string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }


        #endregion
    }
}
