/*
 * Builds the command that runs the item delete procedure for one item ID, and maps that
 * procedure's single parameter name back to the business property for error reporting.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ItemDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory

        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <returns></returns>
        public DbCommand ConstructDeleteCommand(Database db, int ItemID)
        {
            // The ID is the only input and no output parameter is added, so nothing is read back
            // after the delete.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteItem");

			db.AddInParameter(dbCommand, "ItemID", System.Data.DbType.Int32, ItemID);

            return dbCommand;
        }
        #endregion IDeleteFactory

        #region INameMapper<string> Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter) {
				// The match is case-sensitive, so only the exact name "ItemID" maps; any other
				// name throws ArgumentException.
				case "ItemID" :
					return "ItemID";

                default :
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion INameMapper<string> Members
    }
}
