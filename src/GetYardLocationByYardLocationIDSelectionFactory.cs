using System;

using System.Data;

using System.Data.Common;


using System.Globalization;

using System.Runtime.Versioning;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command for the GetYardLocationByYardLocationID procedure with a single key
    /// parameter.
    /// </summary>
    internal sealed class GetYardLocationByYardLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        /// <summary>
        /// Construct a Data Transfer Object (in this case a DbCommand) to facilitate the calling
        /// of a stored procedure.
        /// </summary>
        /// <param name="db">A Database providing the abstraction for supported data sources.</param>
        /// <param name="yardLocationID">YardLocationID.</param>
        /// <returns>A DbCommand.</returns>
         public DbCommand ConstructSelectCommand(Database db, int yardLocationID)
        {
           DbCommand cmd = db.GetStoredProcCommand("GetYardLocationByYardLocationID");
        // The key is a non-nullable int, so a null is never sent for it.
        db.AddInParameter(cmd, "yardLocationID", DbType.Int32, yardLocationID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The mapper returns "yardLocationID" with a lower-case first letter, unlike the
            // property name YardLocationID.
            switch (dbParameter)
            {
    case "yardLocationID":
    return "yardLocationID";

                default:
                   throw new ArgumentException( string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
