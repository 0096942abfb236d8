/*
 * Builds the command that deletes one client row by its integer key, and maps that command's
 * parameter name back for error reporting. ConstructDeleteCommand wraps the DeleteClient stored
 * procedure with a single clientID input. MapDbParameterToBusinessEntityProperty recognizes only
 * that one name and throws ArgumentException for any other.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region ClientDeleteFactory

    /// <summary>
    /// Delete factory for the Client object.
    /// This class creates database commands for deleting the object.
    /// </summary>
    internal sealed class ClientDeleteFactory : IDeleteFactory<System.Int32>, IDbToBusinessEntityNameMapper
    {


        #region IRepositoryDeleteFactory Members
        public DbCommand ConstructDeleteCommand(Database db, System.Int32 clientID)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("DeleteClient");

            // The key is passed as given, with no existence check here, so what happens when no
            // row has that clientID is up to the procedure.
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, clientID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            switch (dbParameter)
            {
                case "clientID":
                    return "clientID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }

        }
        #endregion
    }
    #endregion // ClientDeleteFactory
}
