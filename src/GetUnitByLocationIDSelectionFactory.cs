using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetUnitByLocationID selection factory.
    /// </summary>
    internal sealed class GetUnitByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// Constructs a SELECT DbCommand object.
        /// </summary>
        /// <param name="db">The db object.</param>
        /// <param name="locationID">The locationID.</param>
        /// <returns>A DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            // The parameter name must match the procedure's argument exactly.
            DbCommand command = db.GetStoredProcCommand("GetUnitByLocationID");

            // No range check is made; any int is passed through, including zero.
            db.AddInParameter(command, "locationID", System.Data.DbType.Int32, locationID);

            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a DB parameter.
        /// </summary>
        /// <param name="dbParameter">The original DB parameter.</param>
        /// <returns>A string value indicating the correspondent matched parameter by BusinessEntityProperty.</returns>
        /// <exception cref="System.ArgumentException"></exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only locationID can be named in a validation message from this procedure.
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                // Any other name throws an ArgumentException that hides the original error.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
