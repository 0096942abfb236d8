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
    /// Builds the command for the GetYardLocationByLocationID procedure, filtered by LocationID.
    /// </summary>
    internal sealed class GetYardLocationByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        /// <summary>
        /// Construct a Data Transfer Object (in this case a DbCommand) to facilitate the calling
        /// of a stored procedure.
        /// </summary>
        /// <param name="db">A Database providing the abstraction for supported data sources.</param>
        /// <param name="locationID">LocationID.</param>
        /// <returns>A DbCommand.</returns>
         public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
           DbCommand cmd = db.GetStoredProcCommand("GetYardLocationByLocationID");
        // The parameter name is spelled "locationID" and must match the procedure.
        db.AddInParameter(cmd, "locationID", DbType.Int32, locationID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The mapper returns "locationID" with a lower-case first letter, unlike the property
            // name LocationID.
            switch (dbParameter)
            {
    case "locationID":
    return "locationID";

                default:
                   throw new ArgumentException( string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
