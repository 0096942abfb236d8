/*
 * Builds the command that deletes one fleet by its integer ID through the DeleteFleet stored
 * procedure, and maps that procedure's single parameter name back to the entity property.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class FleetDeleteFactory : IDeleteFactory<int>
    {
        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, int FleetID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteFleet");

            // This parameter name is PascalCase, unlike the camel-case names in the insert
            // factory.
            db.AddInParameter(dbCommand, "FleetID", DbType.Int32, FleetID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps a data parameter to a domain object instance property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact name "FleetID" maps; anything else throws ArgumentException.
            if (dbParameter == "FleetID")
                return "FleetID";
            throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture,
                         GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
